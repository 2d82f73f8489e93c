/*
 * Drives keyboard entry on the sell-item filter form. Pressing Enter in a filter field moves focus
 * along a fixed chain of filter controls, skips any control whose Enabled flag is false, and
 * selects the tab page that holds the target control before focusing it. The checkbox handlers set
 * those Enabled flags, so the checkboxes decide which links of the chain Enter can land on. Key
 * presses are screened through myClass character checks, and the leave helpers rewrite the number
 * boxes as plain integer text. MakeTrueValue trims and normalizes the filter boxes in one pass,
 * and btSearch_Click hands off to SearchClick.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing.Printing;
using Microsoft.DirectX.AudioVideoPlayback;
using Janus.Windows.GridEX;
using ZenviTra.Properties;

namespace ZenviTra
{
    public partial class fSellItemDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enter walks the chain starting at tbSerialNumber: tbSerialNumber, tbMainSupplier,
        /// cbProductGroup, cbBrand, cbProductColor, cbProductSize, the sell fields, the customer
        /// fields, the branch fields and finally tbBuyID. Focus goes to the first enabled control
        /// in that order, and tbProductName is the fallback. The later KeyPress handlers reuse the
        /// same order but start further along it.
        /// </summary>
        private void tbProductBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Setting Handled stops the rejected character from reaching the text box. The Enter
            // test below still runs afterwards, so navigation happens whatever CheckString returns
            // for Enter.
            if ( !myClass.CheckString(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                // Each branch tests Enabled before moving there, so a filter that has been
                // switched off by its checkbox is skipped rather than receiving focus.
                if (tbSerialNumber.Enabled)
                {
                    // The tab is selected before Focus is called. A control on a tab page that is
                    // not shown is not visible and cannot take focus, so reversing these two steps
                    // would leave focus where it was.
                    tabControl1.SelectedTab = ConditionProduct;
                    tbSerialNumber.Focus();
                }
                else if (tbMainSupplier.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbMainSupplier.Focus();
                }
                else if( cbProductGroup.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbProductGroup.Focus();
                }
                else if( cbBrand.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbBrand.Focus();
                }
                else if (cbProductColor.Enabled)
                {
                    // cbProductColor and cbProductSize are focused without changing the selected
                    // tab. The move therefore only takes effect when the page already shown holds
                    // them.
                    cbProductColor.Focus();
                }
                else if (cbProductSize.Enabled)
                {
                    cbProductSize.Focus();
                }
                else if (tbSellNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbSellNumber.Focus();
                }
                else if (tbDocNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbDocNumber.Focus();
                }
                else if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if( cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if( cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    // This is reached only when every control tested above is disabled. Focus
                    // wraps back to the first product field on ConditionProduct.
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// Selecting the whole text on entry makes the next typed characters replace the old serial
        /// instead of being appended to it.
        /// </summary>
        private void tbSerialNumber_Enter(object sender, System.EventArgs e)
        {
            tbSerialNumber.SelectAll();
        }

        /// <summary>
        /// This uses the same character screen as the barcode box. The Enter chain starts one link
        /// later, at tbMainSupplier, so the serial box never refocuses itself unless it is reached
        /// through the final fallback.
        /// </summary>
        private void tbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ( !myClass.CheckString(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                if (tbMainSupplier.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbMainSupplier.Focus();
                }
                else if (cbProductGroup.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbProductGroup.Focus();
                }
                else if (cbBrand.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbBrand.Focus();
                }
                else if (cbProductColor.Enabled)
                {
                    cbProductColor.Focus();
                }
                else if (cbProductSize.Enabled)
                {
                    cbProductSize.Focus();
                }
                else if (tbSellNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbSellNumber.Focus();
                }
                else if (tbDocNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbDocNumber.Focus();
                }
                else if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// Only navigation is handled here, with no character screen for the combo. The chain
        /// starts at cbBrand, the link after cbProductGroup, so the earlier product fields are not
        /// revisited.
        /// </summary>
        private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbBrand.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbBrand.Focus();
                }
                else if (cbProductColor.Enabled)
                {
                    cbProductColor.Focus();
                }
                else if (cbProductSize.Enabled)
                {
                    cbProductSize.Focus();
                }
                else if (tbSellNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbSellNumber.Focus();
                }
                else if (tbDocNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbDocNumber.Focus();
                }
                else if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// Selecting all the text on entry means a new customer name typed here overwrites the
        /// previous one.
        /// </summary>
        private void tbCustomerName_Enter(object sender, System.EventArgs e)
        {
            tbCustomerName.SelectAll();
        }

        /// <summary>
        /// The chain starts at tbCustomerCode. Everything before the customer fields is already
        /// behind this box, so only the customer, branch and buy links remain before the fallback
        /// to tbProductName.
        /// </summary>
        private void tbCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ( !myClass.CheckString(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// Selecting all on entry lets a new sell number replace the normalized value, for example
        /// the "0" written by tbSellNumberLeave.
        /// </summary>
        private void tbSellNumber_Enter(object sender, System.EventArgs e)
        {
            tbSellNumber.SelectAll();
        }

        /// <summary>
        /// CheckNumber is used here instead of CheckString, so characters rejected for a number box
        /// are dropped as they are typed. Enter then continues from tbDocNumber.
        /// </summary>
        private void tbSellNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ( !myClass.CheckNumber(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                if (tbDocNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbDocNumber.Focus();
                }
                else if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This is the Leave event wrapper. The normalization lives in tbSellNumberLeave so that
        /// MakeTrueValue can run it without event arguments.
        /// </summary>
        private void tbSellNumber_Leave(object sender, System.EventArgs e)
        {
            tbSellNumberLeave();
        }

        private void tbSellNumberLeave()
        {
            // An empty string becomes "0". Any other text is parsed as Int32, so leading zeros
            // are dropped ("007" becomes "7"). Text that is not an integer, or is too large for
            // Int32, also becomes "0", and that includes calls from MakeTrueValue.
            int sellNumber;
            // int.TryParse with default styles accepts surrounding whitespace and a leading sign.
            // For example, " 12 " becomes "12", "+5" becomes "5" and "-3" stays "-3", while
            // "1,000" fails and becomes "0".
            if (tbSellNumber.Text == "" || !int.TryParse(tbSellNumber.Text, out sellNumber))
            {
                tbSellNumber.Text = "0";
            }else tbSellNumber.Text = sellNumber.ToString();
        }

        /// <summary>
        /// Selecting all on entry lets typing replace the whole document number.
        /// </summary>
        private void tbDocNumber_Enter(object sender, System.EventArgs e)
        {
            tbDocNumber.SelectAll();
        }

        /// <summary>
        /// This uses the same numeric screen as tbSellNumber. Enter skips forward to tbBillNumber,
        /// then on through the rest of the chain.
        /// </summary>
        private void tbDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ( !myClass.CheckNumber(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This is the Leave wrapper around tbDocNumberLeave, which MakeTrueValue also calls
        /// directly.
        /// </summary>
        private void tbDocNumber_Leave(object sender, System.EventArgs e)
        {
            tbDocNumberLeave();
        }

        private void tbDocNumberLeave()
        {
            // Same rule as tbSellNumberLeave: empty becomes "0", otherwise the text is parsed as
            // Int32 and written back. For example, "0042" becomes "42". Input that cannot be
            // parsed, or that overflows, becomes "0".
            int docNumber;
            // Following the default TryParse rules, "+0042" also becomes "42", and " 7" becomes
            // "7". A value above 2147483647 fails to parse and is replaced by "0".
            if (tbDocNumber.Text == "" || !int.TryParse(tbDocNumber.Text, out docNumber))
            {
                tbDocNumber.Text = "0";
            }else tbDocNumber.Text = docNumber.ToString();
        }

        /// <summary>
        /// Selecting all on entry lets typing replace the whole bill number.
        /// </summary>
        private void tbBillNumber_Enter(object sender, System.EventArgs e)
        {
            tbBillNumber.SelectAll();
        }

        /// <summary>
        /// Bill numbers go through CheckString, not CheckNumber, so letters allowed by that check
        /// are kept.
        /// </summary>
        private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ( !myClass.CheckString(e.KeyChar) )
            {
                e.Handled = true;
            }

            if( e.KeyChar == (char)Keys.Enter)
            {
                // Unlike the other chains, this line does not test cbSellComment.Enabled or change
                // the selected tab; it calls Focus on cbSellComment directly.
                cbSellComment.Focus();
            }
        }

        /// <summary>
        /// Enter moves on from cbOfficer to the first enabled branch-page control, then tbBuyID,
        /// then the tbProductName fallback.
        /// </summary>
        private void cbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// The start date passes focus to the end date with no tab change and no Enabled test.
        /// </summary>
        private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                dpEndDate.Focus();
            }
        }

        /// <summary>
        /// Only cbBranchName and cbClientNumber are tried, and no tab is selected, so each move
        /// only takes effect when its control is on the page already shown. Otherwise focus goes to
        /// tbProductName; cbCompany and tbBuyID are not part of this path.
        /// </summary>
        private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbBranchName.Enabled)
                {
                    cbBranchName.Focus();
                }
                else if ( cbClientNumber.Enabled)
                {
                    cbClientNumber.Focus();
                }
                else tbProductName.Focus();
            }
        }

        /// <summary>
        /// Enter moves from cbBranchName to cbClientNumber, cbCompany or tbBuyID, whichever comes
        /// first and is enabled.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if ( cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This is the shortest chain: cbCompany, then tbBuyID, then the tbProductName fallback.
        /// </summary>
        private void cbClientNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// The Enabled flag set here is what the KeyPress chains test, so checking the box puts
        /// cbProductGroup back into Enter navigation and unchecking it removes it.
        /// </summary>
        private void chbProductGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            if( chbProductGroup.Checked )
            {
                cbProductGroup.Enabled = true;
            }
            else
            {
                cbProductGroup.Enabled = false;
                // On uncheck, SelectedValue is also set to 0, so the disabled combo drops the
                // user's earlier choice. The other checkbox handlers here only toggle Enabled and
                // leave their control's value as it was.
                cbProductGroup.SelectedValue = 0;
            }
        }

        /// <summary>
        /// This toggles cbOfficer in and out of the Enter chain. Its selected value is kept while
        /// it is disabled.
        /// </summary>
        private void chbOfficer_CheckedChanged(object sender, System.EventArgs e)
        {
            if( chbOfficer.Checked )
            {
                cbOfficer.Enabled = true;
            }
            else
            {
                cbOfficer.Enabled = false;
            }
        }

        /// <summary>
        /// This toggles cbClientNumber in and out of the Enter chain, keeping its value.
        /// </summary>
        private void chbClientNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            if( chbClientNumber.Checked )
            {
                cbClientNumber.Enabled = true;
            }
            else
            {
                cbClientNumber.Enabled = false;
            }
        }

        /// <summary>
        /// This toggles tbCustomerName. Its text stays as typed when it is disabled, and
        /// MakeTrueValue still trims it.
        /// </summary>
        private void chbCustomerName_CheckedChanged(object sender, System.EventArgs e)
        {
            if( chbCustomerName.Checked )
            {
                tbCustomerName.Enabled = true;
            }
            else
            {
                tbCustomerName.Enabled = false;
            }
        }

        /// <summary>
        /// Enter on the checkbox tests cbProductGroup first, so if the box has just been checked,
        /// focus lands on the combo it enabled. If it is unchecked, the chain continues from
        /// cbBrand exactly as cbProductGroup_KeyPress does.
        /// </summary>
        private void chbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbProductGroup.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbProductGroup.Focus();
                }
                else if (cbBrand.Enabled)
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    cbBrand.Focus();
                }
                else if (cbProductColor.Enabled)
                {
                    cbProductColor.Focus();
                }
                else if (cbProductSize.Enabled)
                {
                    cbProductSize.Focus();
                }
                else if (tbSellNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbSellNumber.Focus();
                }
                else if (tbDocNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbDocNumber.Focus();
                }
                else if (tbBillNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    tbBillNumber.Focus();
                }
                else if (cbSellComment.Enabled)
                {
                    tabControl1.SelectedTab = ConditionSell;
                    cbSellComment.Focus();
                }
                else if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// The chain starts at tbCustomerName, so pressing Enter on a checked box jumps to the name
        /// field on ConditionCustomer. An unchecked box skips to tbCustomerCode and beyond.
        /// </summary>
        private void chbCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (tbCustomerName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerName.Focus();
                }
                else if (tbCustomerCode.Enabled)
                {
                    tabControl1.SelectedTab = ConditionCustomer;
                    tbCustomerCode.Focus();
                }
                else if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This checks cbOfficer first and then follows the same branch-page order as
        /// cbOfficer_KeyPress.
        /// </summary>
        private void chbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbOfficer.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbOfficer.Focus();
                }
                else if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This checks cbClientNumber first and then follows the same remaining order as
        /// cbClientNumber_KeyPress.
        /// </summary>
        private void chbClientNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// This toggles cbBranchName in and out of the Enter chains that test cbBranchName.Enabled,
        /// keeping its current selection.
        /// </summary>
        private void chbBranchName_CheckedChanged(object sender, System.EventArgs e)
        {
            if( chbBranchName.Checked )
            {
                cbBranchName.Enabled = true;
            }
            else
            {
                cbBranchName.Enabled = false;
            }
        }

        /// <summary>
        /// This checks cbBranchName first and then continues the same way as cbBranchName_KeyPress.
        /// </summary>
        private void chbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                if (cbBranchName.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbBranchName.Focus();
                }
                else if (cbClientNumber.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbClientNumber.Focus();
                }
                else if (cbCompany.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBranch;
                    cbCompany.Focus();
                }
                else if (tbBuyID.Enabled)
                {
                    tabControl1.SelectedTab = ConditionBuy;
                    tbBuyID.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionProduct;
                    tbProductName.Focus();
                }
            }
        }

        /// <summary>
        /// The text boxes are brought into a consistent form in one pass: trailing whitespace is
        /// trimmed, the four number boxes are rewritten through their leave helpers, and pending
        /// date entry is settled. Because the leave helpers are called directly, the number boxes
        /// are normalized even if the user never tabbed out of them.
        /// </summary>
        private void MakeTrueValue()
        {
            // TrimEnd removes trailing whitespace only, so "  ab  " becomes "  ab". Leading spaces
            // are kept.
            tbProductName.Text = this.tbProductName.Text.TrimEnd();
            tbProductCode.Text = this.tbProductCode.Text.TrimEnd();
            tbProductBarcode.Text = this.tbProductBarcode.Text.TrimEnd();
            tbSerialNumber.Text = this.tbSerialNumber.Text.TrimEnd();
            tbCustomerName.Text = this.tbCustomerName.Text.TrimEnd();
            tbBillNumber.Text = this.tbBillNumber.Text.TrimEnd();
            tbBuyBillNumber.Text = this.tbBuyBillNumber.Text.TrimEnd();

            // These run even when a box is disabled, so an empty or non-numeric number box always
            // ends up as "0" after this call.
            tbSellNumberLeave();
            tbDocNumberLeave();
            tbBuyIDLeave();
            tbBuyDocNumberLeave();

            // When a date control still has focus, focus is sent to btSearch and then back. The
            // control loses and regains focus, so its leave-focus handling runs, while the user
            // ends up on the same control.
            if (this.dpStartDate.Focused)
            {
                btSearch.Focus();
                this.dpStartDate.Focus();
            }
            else if (this.dpEndDate.Focused)
            {
                btSearch.Focus();
                this.dpEndDate.Focus();
            }
        }

        /// <summary>
        /// The click only delegates to SearchClick, so other callers can start the same search
        /// without event arguments.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }
    }
}
