/*
 * When the product group changes, the Brand table is passed to myClass with the new group; if that
 * call returns true, an ID 0 entry is put first and the earlier brand stays selected when still
 * listed. Dispose releases the form's components.
 */
#region
using System;
using System.Data;
using System.Data.Odbc ;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.DirectX; 
using Microsoft.DirectX.AudioVideoPlayback ;
using System.IO.Ports;
using Janus.Windows.GridEX;

#endregion

namespace ZenviTra
{
	public partial class fInventoryCount : System.Windows.Forms.Form
	{
		private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bDocbProductGroupSelectedIndexChanged)
			{
				long prod_group, brand_id;
				System.Data.DataRow dr;
				System.Data.DataRow[] Finds;

				this.Cursor = Cursors.WaitCursor;
				prod_group = Convert.ToInt32(cbProductGroup.SelectedValue);
				// The brand is read before the table lookup so the earlier choice can be restored
				// afterwards.
				brand_id = Convert.ToInt32(cbBrand.SelectedValue);
				if (myClass.GetRelationsBrandAndProductGroup(prod_group, BrandDataSet.Tables["Brand"]))
				{
					dr = BrandDataSet.Tables["Brand"].NewRow();
					dr["ID"] = 0;
					dr["Name"] = tBrandName;
					// Inserting at index 0 puts this entry first, and ID 0 is the fallback
					// selection.
					BrandDataSet.Tables["Brand"].Rows.InsertAt(dr, 0);
					Finds = BrandDataSet.Tables["Brand"].Select("ID = " + brand_id.ToString());
					if (Finds.Length != 0) { //ถ้าเจอ
						cbBrand.SelectedValue = (int)brand_id;
					}
					else { //ถ้าค่าเดิมที่เลือกอยู่ไม่อยู่ใน list
						cbBrand.SelectedValue = 0;
					}
				}
				this.Cursor = Cursors.Default;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
