/*
 * Builds the lists of promotions, member packages and point rules that apply at the moment held in
 * dpDate.Value. Each Check method clears its target "CanUse" table and refills it with copies of
 * the source rows whose SDate..EDate range contains that moment. CPoint rows must also pass
 * day-of-month, day-of-week and hour masks. The shared flag m_bDoCheckPMTCanUse gates all three
 * refreshes. The button handler only opens the promotion view and returns focus to the auto-input
 * box.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies each PMT row active at dpDate.Value into PMTCanUseDataSet, trimming trailing
        /// spaces from the text columns.
        /// </summary>
        private void CheckPMTCanUse()
        {
            // When the flag is false, nothing is cleared, so the table keeps whatever the last run
            // left there.
            if (m_bDoCheckPMTCanUse)
            {
                DataRow r = null;
                DateTime d_SDate = DateTime.Now;
                DateTime d_EDate = DateTime.Now;
                // Clearing first means repeated calls rebuild the list rather than append
                // duplicates.
                PMTCanUseDataSet.Tables["PMT"].Rows.Clear();

                for (int i = 0; i < PMTDataSet.Tables["PMT"].Rows.Count; i++)
                {
                    d_SDate = Convert.ToDateTime(PMTDataSet.Tables["PMT"].Rows[i]["SDate"]);
                    d_EDate = Convert.ToDateTime(PMTDataSet.Tables["PMT"].Rows[i]["EDate"]);
                    // Both bounds are inclusive and compare full DateTime values, time included.
                    // For example, an EDate of midnight on the 10th does not cover 09:00 on the
                    // 10th.
                    if (d_SDate <= dpDate.Value)
                    {
                        if (d_EDate >= dpDate.Value)
                        {
                            r = PMTCanUseDataSet.Tables["PMT"].NewRow();
                            r["ID"] = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["ID"]);
                            r["PMTName"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["PMTName"]).TrimEnd();
                            r["Type"] = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["Type"]);
                            r["Price"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Price"]);
                            r["DiscountP"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountP"]);
                            r["DiscountM"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountM"]);
                            r["Priority"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Priority"]);
                            r["SDate"] = d_SDate;
                            r["EDate"] = d_EDate;
                            r["Comment"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["Comment"]).TrimEnd();
                            r["Detail"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["Detail"]).TrimEnd();
                            PMTCanUseDataSet.Tables["PMT"].Rows.Add(r);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same inclusive date-window filter as CheckPMTCanUse to member packages,
        /// copying the matching rows into PMTMPackageCanUseDataSet.
        /// </summary>
        private void CheckPMTMPackageCanUse()
        {
            if (m_bDoCheckPMTCanUse)
            {
                DataRow r = null;
                DateTime d_SDate = DateTime.Now;
                DateTime d_EDate = DateTime.Now;
                // This refresh is also gated by m_bDoCheckPMTCanUse, so one flag controls
                // promotions, packages and points.
                PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Rows.Clear();

                for (int i = 0; i < PMTMPackageDataSet.Tables["PMTMPackage"].Rows.Count; i++)
                {
                    d_SDate = Convert.ToDateTime(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["SDate"]);
                    d_EDate = Convert.ToDateTime(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["EDate"]);
                    if (d_SDate <= dpDate.Value)
                    {
                        if (d_EDate >= dpDate.Value)
                        {
                            r = PMTMPackageCanUseDataSet.Tables["PMTMPackage"].NewRow();
                            r["ID"] = System.Convert.ToInt32(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["ID"]);
                            r["Name"] = System.Convert.ToString(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["Name"]).TrimEnd();
                            r["MSPName"] = System.Convert.ToString(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["MSPName"]).TrimEnd();
                            r["Discount"] = System.Convert.ToDecimal(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["Discount"]);
                            r["SDate"] = d_SDate;
                            r["EDate"] = d_EDate;
                            r["Comment"] = System.Convert.ToString(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[i]["Comment"]).TrimEnd();
                            PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Rows.Add(r);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters point rules by date window and then by per-position '1' flags in three mask
        /// strings. Only rows passing every test are copied into CPointCanUseDataSet.
        /// </summary>
        private void CheckCPointCanUse()
        {
            if (m_bDoCheckPMTCanUse)
            {
                DataRow r = null;
                DateTime d_SDate = DateTime.Now;
                DateTime d_EDate = DateTime.Now;
                bool b_Access = true;
                string s_TimeOfDay = "";
                string s_DayOfWeek = "";
                string s_DayOfMonth = "";

                CPointCanUseDataSet.Tables["CPoint"].Rows.Clear();
                for (int i = 0; i < CPointDataSet.Tables["CPoint"].Rows.Count; i++)
                {
                    s_TimeOfDay = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["TimeOfDay"]).TrimEnd();
                    s_DayOfWeek = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["DayOfWeek"]).TrimEnd();
                    s_DayOfMonth = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["DayOfMonth"]).TrimEnd();
                    d_SDate = Convert.ToDateTime(CPointDataSet.Tables["CPoint"].Rows[i]["SDate"]);
                    d_EDate = Convert.ToDateTime(CPointDataSet.Tables["CPoint"].Rows[i]["EDate"]);
                    // The flag is reset for each row, and each later check runs only while it is
                    // still true. The first failed test therefore skips the remaining mask lookups
                    // for that row.
                    b_Access = true;
                    if (b_Access)
                    {
                        if (d_SDate > dpDate.Value)
                        {
                            b_Access = false;
                        }
                    }
                    if (b_Access)
                    {
                        if (d_EDate < dpDate.Value)
                        {
                            b_Access = false;
                        }
                    }

                    if (b_Access)
                    {
                        // Day d of the month reads position d-1, so the 5th checks index 4. The
                        // string must be long enough for the largest day used, up to 31
                        // characters, or the indexer throws.
                        if (s_DayOfMonth[dpDate.Value.Day - 1] != '1'){b_Access = false;}
                    }

                    if (b_Access)
                    {
                        // The weekday is turned into an index by myClass.ConvertDayOfWeekToInt,
                        // and the character at that index must be '1'.
                        if (s_DayOfWeek[myClass.ConvertDayOfWeekToInt(dpDate.Value.DayOfWeek)] != '1'){b_Access = false;}
                    }

                    if (b_Access)
                    {
                        // The hour (0–23) is used directly as the index, so 14:30 checks index 14.
                        // The mask needs enough characters for the hours used.
                        if (s_TimeOfDay[dpDate.Value.Hour] != '1'){b_Access = false;}
                    }

                    if (b_Access)
                    {
                        r = CPointCanUseDataSet.Tables["CPoint"].NewRow();
                        r["ID"] = System.Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["ID"]);
                        r["CPointName"] = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["CPointName"]).TrimEnd();
                        r["Type"] = System.Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["Type"]);
                        r["Price"] = System.Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Price"]);
                        r["Point"] = System.Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Point"]);
                        r["Priority"] = System.Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Priority"]);
                        // The already-trimmed mask strings are stored as read, so consumers of the
                        // CanUse table see the same masks that were tested.
                        r["TimeOfDay"] = s_TimeOfDay;
                        r["DayOfWeek"] = s_DayOfWeek;
                        r["DayOfMonth"] = s_DayOfMonth;
                        r["SDate"] = d_SDate;
                        r["EDate"] = d_EDate;
                        r["Comment"] = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["Comment"]).TrimEnd();
                        r["Detail"] = System.Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["Detail"]).TrimEnd();
                        CPointCanUseDataSet.Tables["CPoint"].Rows.Add(r);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the promotion view via ShowPMT and then returns keyboard focus to tbAutoInput so
        /// entry can continue.
        /// </summary>
        private void btDCPMT_Click(object sender, System.EventArgs e)
        {

            ShowPMT();
            tbAutoInput.Focus();
        }

    }
}
