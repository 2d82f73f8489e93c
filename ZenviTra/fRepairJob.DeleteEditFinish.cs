/*
 * Handles three actions on the current row of the repair-job grid dtG01: cancelling the job,
 * opening it for editing, and opening it to record a finished fix. It also sets which job and bill
 * buttons are visible for the selected row. Each action runs its checks in a fixed order, and a
 * single bSuccess flag gates every later step. The first failing check stores a localized message
 * fetched through myClass.GetObjectFromFormLangDataSet, and that message is shown once at the end.
 * Database steps open one SqlConnection per call and read the RepairJob row by branch and ID. Edit
 * and fix-finish copy that row into a new fRepairJobAddEdit dialog, show it modally, then call
 * SetJobStatusButton.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fRepairJob : System.Windows.Forms.Form
	{

/// <summary>
/// Cancels rather than deletes the selected job by setting RepairJob.Status to 1. The checks run in
/// this order: a row is selected, the row belongs to this branch, the offline-bill rule holds, the
/// user confirms, no active Sell row is linked to the job, and the job's JobStatus and Status allow
/// cancelling. Only after every check passes is a transaction opened for the UPDATE.
/// </summary>
public void btDeleteClick()
{
	// The connection is created here but opened only after the local checks and the confirmation
	// pass, so a refused request never touches the server.
	SqlConnection		objConnection			= new SqlConnection(myClass.ConnectionString);
	SqlCommand			objCmdSelect			= objConnection.CreateCommand();
	SqlDataReader		objDataReaderIOPR		;
	// Stays null until BeginTransaction succeeds; the rollback branch near the end tests for null
	// to tell whether a transaction was ever started.
	SqlTransaction		objTransactionIOPR		= null;

	DialogResult		dtResult;

	int					i						= 0;
	// Once false, every later block is skipped. strErrorMessage is shown only if it is non-empty,
	// so a failure with an empty message ends silently.
	bool				bSuccess				= true;
	string				strErrorMessage			= "";

	long				lID						= 0;
	long				lBranchNumber			= 0;
	long				lJobStatus				= 0;
	string				strBillNumber			= "";

	long				lSellNumber				= 0;
	long				lDocNumber				= 0;
	string				strSellBillNumber		= "";


	// --- ตรวจสอบ ---
	// ตรวจสอบว่ามี row ให้ถูกเลือกหรือไม่
	if (bSuccess)
	{
		// A negative Row means the grid has no current row, and no cell values may be read.
		if (dtG01.Row < 0)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError1",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// ตรวจสอบว่า branch นี้สามารถลบ received job นี้ได้หรือไม่
	if (bSuccess)
	{
		// These values come from the grid's current row, not from the database; ID is re-checked
		// against the server before the update. TrimEnd(null) removes trailing whitespace so
		// padded bill numbers still match the prefix test below.
		lID				= Convert.ToInt32(dtG01.GetRow().Cells["ID"].Value);
		lBranchNumber	= Convert.ToInt32(dtG01.GetRow().Cells["BranchNumber"].Value);
		strBillNumber	= Convert.ToString(dtG01.GetRow().Cells["BillNumber"].Value).TrimEnd(null);

		// Only jobs whose BranchNumber equals the logged-in branch myClass.BranchNumber may be
		// cancelled here.
		if (lBranchNumber != myClass.BranchNumber)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError2",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// ตรวจสอบว่าเป็น received job ที่ออก offline หรือไม่
	if (bSuccess)
	{
		// The length test guards Substring(0, 2), which would throw for a bill number of 0 or 1
		// characters. Example: "OL123" and "ol9" both give "OL" after ToUpper, while "O" skips the
		// test entirely.
		if (strBillNumber.Length >= 2)
		{
			if(strBillNumber.Substring(0, 2).ToUpper() == "OL")
			{
				// A bill with the OL prefix can be cancelled only while myClass.m_bOffLineMode is
				// true; in online mode it is refused.
				if (!myClass.m_bOffLineMode)
				{

					bSuccess		= false;

					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError3",
										out m_strFormLangObjectText, out m_fFormLangFont);

					strErrorMessage	= m_strFormLangObjectText;
				}
			}
		}
	}

	// ตรวจสอบโดยถาม user
	if (bSuccess)
	{

		// m_strFormLangObjectText and m_strFormLangObjectText2 are form fields shared by every
		// method that fetches text, so they are used right away before another lookup overwrites
		// them.
		myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion1",
							out m_strFormLangObjectText, out m_fFormLangFont);
		myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion2",
							out m_strFormLangObjectText2, out m_fFormLangFont);

		dtResult	= System.Windows.Forms.MessageBox.Show(
						m_strFormLangObjectText + "\n" +
						"ID = " + lID.ToString() + "\n" + 
						"BillNumber = " + strBillNumber + "\n\n" + 
						m_strFormLangObjectText2 + "?",
						"Question message",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);

		// Any answer other than Yes stops here, and the message is cleared so no error box
		// follows.
		if (dtResult != System.Windows.Forms.DialogResult.Yes)
		{
			bSuccess		= false;
			strErrorMessage	= "";
		}
	}

	// เปิด connection
	if (bSuccess)
	{
		try
		{
			// A failed Open ends the method with the exception text as the shown error.
			objConnection.Open();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// ค้นหาว่า job นี้มีบิลเชื่อมโยงอยู่หรือไม่
	if (bSuccess)
	{
		try
		{
			// Looks for Sell rows of this branch linked to the job's bill number whose Status is
			// still NULL. The bill number goes in as a parameter and the branch number is
			// concatenated into the text.
			objCmdSelect.CommandText	= "SELECT Sell.SellNumber,Sell.DocNumber,Sell.BillNumber "	+ 
											"FROM Sell " +
											" WHERE Sell.BranchNumber = " + myClass.BranchNumber.ToString() + 
											" AND Sell.RepairJobBillNumber = @RepairJobBillNumber" +
											" AND Sell.Status IS NULL";
			objCmdSelect.Parameters.AddWithValue("@RepairJobBillNumber", strBillNumber);

			objDataReaderIOPR			= objCmdSelect.ExecuteReader();

			// Finding any linked row blocks the cancel. Only the first row read is described in
			// the message, with its SellNumber, DocNumber and invoice BillNumber.
			if (objDataReaderIOPR.HasRows)
			{

				if (objDataReaderIOPR.Read())
				{

					i					= objDataReaderIOPR.GetOrdinal("SellNumber");
					// SellNumber and DocNumber are read with GetInt32 without a null test, while a
					// NULL BillNumber becomes an empty string.
					lSellNumber			= objDataReaderIOPR.GetInt32(i);
					i					= objDataReaderIOPR.GetOrdinal("DocNumber");
					lDocNumber			= objDataReaderIOPR.GetInt32(i);
					i					= objDataReaderIOPR.GetOrdinal("BillNumber");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strSellBillNumber	= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}
					else
					{
						strSellBillNumber	= "";
					}

					bSuccess			= false;

					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError4_1",
										out m_strFormLangObjectText, out m_fFormLangFont);
					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError4_2",
										out m_strFormLangObjectText2, out m_fFormLangFont);
					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError4_3",
										out m_strFormLangObjectText3, out m_fFormLangFont);

					strErrorMessage	= m_strFormLangObjectText + "\n" +
										m_strFormLangObjectText2 + "\n" +
										"ID = " + lSellNumber.ToString() + "\n" + 
										"DocNo = " + lDocNumber.ToString() + "\n" + 
										"Invoice = " + strSellBillNumber + "\n\n" + 
										m_strFormLangObjectText3;
				}
			}

			// The reader must be closed before the same command runs its next query. Parameters
			// are cleared so @RepairJobBillNumber does not carry into the later commands, which
			// use no parameters.
			objDataReaderIOPR.Close();
			objCmdSelect.Parameters.Clear();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// หา Status ของ job ที่จะ delete
	if (bSuccess)
	{
		try
		{
			// Re-reads the job from the database so the decision rests on its current JobStatus
			// and Status, not on possibly stale grid values.
			objCmdSelect.CommandText	= "SELECT RepairJob.JobStatus,RepairJob.Status FROM RepairJob " +
											"WHERE RepairJob.BranchNumber =" + myClass.BranchNumber.ToString() +
											"AND RepairJob.ID = " + lID.ToString();

			objDataReaderIOPR			= objCmdSelect.ExecuteReader();

			if (objDataReaderIOPR.Read())
			{

				i					= objDataReaderIOPR.GetOrdinal("JobStatus");
				lJobStatus			= objDataReaderIOPR.GetInt32(i);

				// JobStatus 2 blocks cancelling. In SetJobStatusButton the same value hides both
				// the fix-finish and the return button.
				if (lJobStatus == 2)
				{
					bSuccess			= false;

					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError5",
										out m_strFormLangObjectText, out m_fFormLangFont);
					strErrorMessage		= m_strFormLangObjectText;
				}

				// ตรวจสอบ Status
				if (bSuccess)
				{
					i					= objDataReaderIOPR.GetOrdinal("Status");
					// A non-NULL Status blocks cancelling. That includes a job this method already
					// cancelled, since the UPDATE below writes 1.
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						bSuccess			= false;

						myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError6",
											out m_strFormLangObjectText, out m_fFormLangFont);
						strErrorMessage		= m_strFormLangObjectText;
					}
				}
			}
			else
			{
				// No row for this branch and ID means the job cannot be found, which is reported
				// with its own message.
				bSuccess			= false;

				myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError7",
									out m_strFormLangObjectText, out m_fFormLangFont);
				strErrorMessage		= m_strFormLangObjectText;
			}

			objDataReaderIOPR.Close();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// Begin Transaction
	if (bSuccess)
	{
		try
		{
			// The command must be attached to the transaction; SqlCommand refuses to execute on a
			// connection with a pending transaction unless its Transaction property is set.
			objTransactionIOPR			= objConnection.BeginTransaction();
			objCmdSelect.Transaction	= objTransactionIOPR;
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// Cancel Job
	if (bSuccess)
	{
		try
		{
			// Marks the job cancelled with Status 1. It stamps UTime with the server clock and
			// UONumber with the form's lLoginONumber, limited to this branch and ID.
			objCmdSelect.CommandText		=	"UPDATE RepairJob SET Status = 1,UTime = GetDate()," +
													"UONumber = " + lLoginONumber.ToString() + 
													" WHERE BranchNumber =" + myClass.BranchNumber.ToString() +
													"AND ID = " + lID.ToString();

			objCmdSelect.ExecuteNonQuery();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}


	// Commit Transaction หรือ Rollback Transaction
	if (bSuccess)
	{
		// Commit happens only when every step, including the UPDATE, succeeded.
		objTransactionIOPR.Commit();
		objTransactionIOPR	= null;
	}
	else
	{
		// Disposing an uncommitted SqlTransaction rolls it back. If the failure came before
		// BeginTransaction, the field is still null and nothing is done.
		if (objTransactionIOPR != null)
		{
			objTransactionIOPR.Dispose();
			objTransactionIOPR	= null;
		}
	}

	// ปิด Connection
	objConnection.Close();

	// แจ้งผลการทำงาน
	if (bSuccess)
	{
		// Mirrors the cancel in the local RepairJobDataSet so the grid shows it without reloading.
		// The table row is picked by the grid row's RowIndex, so the two must stay in the same
		// order.
		RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow ().RowIndex]["Status"] = 1;

		myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickSuccess1",
							out m_strFormLangObjectText, out m_fFormLangFont);

		System.Windows.Forms.MessageBox.Show(m_strFormLangObjectText, "Cancel Job Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
	else
	{
		// An empty message means the user answered No, so no box is shown.
		if (strErrorMessage != "")
		{
			System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}

		/// <summary>
		/// Click handler that just forwards to btEditClick.
		/// </summary>
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			btEditClick ();
		}

/// <summary>
/// Loads the selected job from the database and opens it in fRepairJobAddEdit. A job with JobStatus
/// 2 opens in mode 4 after an information message; any other job opens in mode 1. A job with a
/// non-NULL Status is refused.
/// </summary>
public void btEditClick()
{
	SqlConnection		objConnection			= new SqlConnection(myClass.ConnectionString);
	SqlCommand			objCmdSelect			= objConnection.CreateCommand();
	SqlDataReader		objDataReaderIOPR		;

	int					i						= 0;
	bool				bSuccess				= true;
	string				strErrorMessage			= "";

	long				lID						= 0;
	long				lBranchNumber			= 0;
	long				lJobStatus				= 0;
	string				strBillNumber			= "";

	// DateTime.Now is the fallback for each date column that is NULL, so the date pickers get the
	// current time instead of an invalid value.
	DateTime			DateStart				= DateTime.Now;
	long				lCustomerNumber			= 0;
	string				strCustomerName			= "";
	string				strCustomerTel			= "";
	string				strCustomerMobile		= "";
	string				strProductDetail		= "";
	string				strSymptom				= "";


	DateTime			DateFinishEstimate		= DateTime.Now;
	long				lOfficerNumber			= 0;
	string				strFixDetail			= "";
	decimal				nCostRepair				= 0;
	DateTime			DateFinish				= DateTime.Now;
	string				strComment				= "";

	string				strGroupName			= "";
	string				strBrandName			= "";
	string				strModel				= "";
	string				strSN					= "";
	string				strAccessory			= "";



	// ตรวจสอบว่า row นี้ถูกเลือกหรือไม่
	if (bSuccess)
	{
		// Without a current row no cell can be read, so the method stops here.
		if (dtG01.Row < 0)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError1",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// ตรวจสอบว่า branch นี้สามารถแก้ไข received job นี้ได้หรือไม่
	if (bSuccess)
	{
		lID				= Convert.ToInt32(dtG01.GetRow().Cells["ID"].Value);
		lBranchNumber	= Convert.ToInt32(dtG01.GetRow().Cells["BranchNumber"].Value);
		strBillNumber	= Convert.ToString(dtG01.GetRow().Cells["BillNumber"].Value).TrimEnd(null);

		// Editing is limited to jobs of the logged-in branch, as in btDeleteClick.
		if (lBranchNumber != myClass.BranchNumber)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError2",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// เปิด connection
	if (bSuccess)
	{
		try
		{
			objConnection.Open();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// ค้นหาข้อมูล received job ที่จะแก้ไข
	if (bSuccess)
	{
		try
		{
			// SELECT * is read by column name through GetOrdinal, so column order does not matter.
			// A missing column name throws, and the catch below turns that into the shown error.
			objCmdSelect.CommandText	= "SELECT * FROM RepairJob " +
											"WHERE RepairJob.BranchNumber =" + myClass.BranchNumber.ToString() +
											"AND RepairJob.ID = " + lID.ToString();
			objDataReaderIOPR			= objCmdSelect.ExecuteReader();

			if (objDataReaderIOPR.Read())
			{

				// อ่าน JobStatus
				i					= objDataReaderIOPR.GetOrdinal("JobStatus");
				// JobStatus is read with GetInt32 without a null test. It is needed both for the
				// offline rule and for choosing the dialog mode.
				lJobStatus			= objDataReaderIOPR.GetInt32(i);

				// ตรวจสอบ Status
				if (bSuccess)
				{
					i					= objDataReaderIOPR.GetOrdinal("Status");
					// Any non-NULL Status, such as 1 written by btDeleteClick, blocks editing.
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						bSuccess			= false;

						myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError3",
											out m_strFormLangObjectText, out m_fFormLangFont);
						strErrorMessage		= m_strFormLangObjectText;
					}
				}


				if (bSuccess)
				{
					i					= objDataReaderIOPR.GetOrdinal("DateStart");
					// Each optional column below keeps its declared default (empty string, 0 or
					// DateTime.Now) when it is DBNull.
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateStart			= objDataReaderIOPR.GetDateTime(i);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerNumber");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						lCustomerNumber		= objDataReaderIOPR.GetInt32(i);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerTel");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerTel		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}
					i					= objDataReaderIOPR.GetOrdinal("CustomerMobile");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerMobile	= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("ProductDetail");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strProductDetail	= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("GroupName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strGroupName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("BrandName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strBrandName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Model");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strModel			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("SN");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strSN				= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Accessory");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strAccessory		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Symptom");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strSymptom			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}


					i					= objDataReaderIOPR.GetOrdinal("DateFinishEstimate");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateFinishEstimate	= objDataReaderIOPR.GetDateTime(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("OfficerNumber");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						lOfficerNumber		= objDataReaderIOPR.GetInt32(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("FixDetail");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strFixDetail		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}
					i					= objDataReaderIOPR.GetOrdinal("CostRepair");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						// CostRepair is read as decimal and later formatted with myClass's
						// decimal-places format string.
						nCostRepair			= objDataReaderIOPR.GetDecimal(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("DateFinish");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateFinish			= objDataReaderIOPR.GetDateTime(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("Comment");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strComment			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

				}
			}
			else
			{
				// No matching row for this branch and ID is reported as its own error.
				bSuccess			= false;

				myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError4",
									out m_strFormLangObjectText, out m_fFormLangFont);
				strErrorMessage		= m_strFormLangObjectText;
			}

			objDataReaderIOPR.Close();
		}
		catch(Exception e)
		{
			bSuccess		= false;
			strErrorMessage	= e.Message;
		}
	}

	// ตรวจสอบว่าเป็น received job ที่ออก offline หรือไม่
	if (bSuccess)
	{
		// This check runs after the database read because it depends on lJobStatus. Example in
		// online mode: "OL7" with JobStatus 2 passes and opens in mode 4, while "OL7" with
		// JobStatus 0 is refused.
		if (strBillNumber.Length >= 2)
		{
			if(strBillNumber.Substring(0, 2).ToUpper() == "OL")
			{
				if (!myClass.m_bOffLineMode)
				{

					if (lJobStatus != 2)
					{

						bSuccess		= false;

						myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError5",
											out m_strFormLangObjectText, out m_fFormLangFont);
						strErrorMessage	= m_strFormLangObjectText;
					}
				}
			}
		}
	}

	// ปิด Connection
	objConnection.Close();

	// ดำเนินการต่อ
	if (bSuccess)
	{
		// The dialog's fields and controls are all filled before ShowDialog, so it opens already
		// showing the stored job.
		fRepairJobAddEdit		fAddEdit	= new fRepairJobAddEdit();

		fAddEdit.fParent				= this;

		// JobStatus 2 first shows an information message, then sets mode 4; every other JobStatus
		// uses mode 1.
		if (lJobStatus == 2)
		{
			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError6",
								out m_strFormLangObjectText, out m_fFormLangFont);
			System.Windows.Forms.MessageBox.Show(m_strFormLangObjectText, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			fAddEdit.iMode				= 4;
		}
		else
		{
			fAddEdit.iMode				= 1;
		}

		fAddEdit.lLoginONumber			= lLoginONumber;
		fAddEdit.myClass				= myClass;

		fAddEdit.lbID.Text				= lID.ToString();
		fAddEdit.tbBillNumber.Text		= strBillNumber;

		// JobStatus is used directly as the combo box index, so its items must line up with the
		// status values. ComboBox throws if the index is out of range.
		fAddEdit.cbJobStatus.SelectedIndex		= System.Convert.ToInt32 (lJobStatus);

		fAddEdit.dpDateStart.Value		= DateStart;
		fAddEdit.lCustomerNumber		= lCustomerNumber;
		fAddEdit.tbCustomerName.Text	= strCustomerName;
		fAddEdit.tbCustomerTel.Text		= strCustomerTel;
		fAddEdit.tbCustomerMobile.Text	= strCustomerMobile;
		fAddEdit.tbProductDetail.Text	= strProductDetail;
		fAddEdit.tbGroupName.Text		= strGroupName;
		fAddEdit.tbBrandName.Text		= strBrandName;
		fAddEdit.tbModel.Text			= strModel;
		fAddEdit.tbSN.Text				= strSN;
		fAddEdit.tbAccessory.Text		= strAccessory;
		fAddEdit.tbSymptom.Text			= strSymptom;

		fAddEdit.dpDateFinishEstimate.Value	= DateFinishEstimate;
		// The officer goes into a field rather than a control, like lCustomerNumber above; how the
		// dialog shows them is decided by fRepairJobAddEdit.
		fAddEdit.m_lRepairJobOfficer	= lOfficerNumber;
		fAddEdit.tbFixDetail.Text		= strFixDetail;
		fAddEdit.tbCostRepair.Text		= nCostRepair.ToString(myClass.GetDecimalPlacesFormatString());
		fAddEdit.dpDateFinish.Value		= DateFinish;
		fAddEdit.tbComment.Text			= strComment;

		// The sell permissions and iSellWorkingTime are passed through so the dialog follows the
		// same rights as this form.
		fAddEdit.iSellWorkingTime		= iSellWorkingTime;
		fAddEdit.m_bCanEditSell			= m_bCanEditSell;
		fAddEdit.m_bCanCancelSell		= m_bCanCancelSell;
		fAddEdit.m_bCanSell				= m_bCanSell;

		// ShowDialog blocks until the dialog closes. The buttons are then recalculated from the
		// grid's current row.
		fAddEdit.ShowDialog();

		SetJobStatusButton();
	}
	else
	{
		if (strErrorMessage != "")
		{
			System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}

		/// <summary>
		/// While m_bOnSelectAllRows is set, selection changes do not recalculate the buttons.
		/// </summary>
		private void dtG01_SelectionChanged(object sender, System.EventArgs e)
		{
			if (!m_bOnSelectAllRows)
			{
				SetJobStatusButton();
			}
		}

/// <summary>
/// Sets two groups of buttons from the current grid row. The job buttons depend on the permission
/// m_bCanAddEditCancelRepairJob, JobStatus and Status. The bill buttons depend on lStatus, SellID
/// and SellPaid.
/// </summary>
private void SetJobStatusButton()
{

	long		lJobStatus;
	long		lStatus		= 0;
	long		lSellID;
	long		lSellPaid;

	// initial & check dtG01.Row
	if (dtG01.Row >= 0)
	{
	}
	else
	{
		// With no current row only the two job buttons are hidden; the five bill buttons keep
		// whatever state they had.
		btFixFinish.Visible			= false;
		btReturnToCustomer.Visible	= false;

		return;
	}

	lJobStatus	= System.Convert.ToInt32(dtG01.GetRow().Cells["JobStatus"].Value);

	// A SellID of 0 means the job has no bill; SellPaid not 0 means that bill is paid.
	lSellID		= System.Convert.ToInt32(dtG01.GetRow().Cells["SellID"].Value);
	lSellPaid	= System.Convert.ToInt32(dtG01.GetRow().Cells["SellPaid"].Value);

	// set button เกี่ยวกับ job
	if (m_bCanAddEditCancelRepairJob)
	{
		// Status is read only when the user has the job permission. Without it lStatus stays 0, so
		// the bill buttons below are set as for an active job even if the row's Status is 1.
		if (dtG01.GetRow().Cells["Status"].Value != DBNull.Value)
		{
			lStatus		= System.Convert.ToInt32(dtG01.GetRow().Cells["Status"].Value);
		}
		else
		{
			lStatus		= 0;
		}

		// JobStatus 0 shows only fix-finish, 1 shows only return-to-customer, and 2 hides both.
		// Any other value leaves both buttons as the previous row set them.
		if (lJobStatus == 0)
		{
			btFixFinish.Visible			= true;
			btReturnToCustomer.Visible	= false;
		}
		else if (lJobStatus == 1)
		{
			btFixFinish.Visible			= false;
			btReturnToCustomer.Visible	= true;
		}
		else if (lJobStatus == 2)
		{
			btFixFinish.Visible			= false;
			btReturnToCustomer.Visible	= false;
		}

		// ถ้าถูกยกเลิกแล้ว
		if (lStatus == 1)
		{
			// Status 1 hides both job buttons whatever JobStatus selected above.
			btFixFinish.Visible			= false;
			btReturnToCustomer.Visible	= false;
		}
	}
	else
	{
		btFixFinish.Visible			= false;
		btReturnToCustomer.Visible	= false;
	}

	// set button เกี่ยวกับ บิล
	if (lStatus == 0)
	{
		// With a bill present, create is hidden and edit, delete and view are shown. Without one
		// only create is shown.
		if (lSellID != 0)
		{

			btCreateSell.Visible		= false;
			btEditSell.Visible			= true;
			btDeleteSell.Visible		= true;

			// ถ้าจ่ายเงินแล้ว
			if (lSellPaid != 0)
			{
				// A paid bill never offers receiving money again.
				btReceiveSell.Visible	= false;
			}
			// ถ้ายังไม่จ่ายเงิน
			else
			{
				// สิทธิ์ commit bill
				if (m_bCanReceiveMoneyFromSell)
				{
					// An unpaid bill shows the receive button only when m_bCanReceiveMoneyFromSell
					// is true.
					btReceiveSell.Visible	= true;
				}
				else
				{
					btReceiveSell.Visible	= false;
				}
			}

			btViewSell.Visible			= true;
		}
		else
		{
			btCreateSell.Visible	= true;
			btEditSell.Visible		= false;
			btDeleteSell.Visible	= false;
			btReceiveSell.Visible	= false;
			btViewSell.Visible		= false;
		}
	}
	else
	{
		// Any non-zero lStatus hides all five bill buttons, including Status values other than 1.
		btCreateSell.Visible	= false;
		btEditSell.Visible		= false;
		btDeleteSell.Visible	= false;
		btReceiveSell.Visible	= false;
		btViewSell.Visible		= false;
	}

}

/// <summary>
/// Opens the selected job in fRepairJobAddEdit with mode 2. It uses the same database read as
/// btEditClick, but the checks differ: the offline rule runs before the branch check and ignores
/// JobStatus, and JobStatus 2 is refused instead of opening in mode 4.
/// </summary>
private void btFixFinish_Click(object sender, System.EventArgs e)
{
	SqlConnection		objConnection			= new SqlConnection(myClass.ConnectionString);
	SqlCommand			objCmdSelect			= objConnection.CreateCommand();
	SqlDataReader		objDataReaderIOPR		;

	int					i						= 0;
	bool				bSuccess				= true;
	string				strErrorMessage			= "";

	long				lID						= 0;
	long				lBranchNumber			= 0;
	long				lJobStatus				= 0;
	string				strBillNumber			= "";

	DateTime			DateStart				= DateTime.Now;
	long				lCustomerNumber			= 0;
	string				strCustomerName			= "";
	string				strCustomerTel			= "";
	string				strCustomerMobile		= "";
	string				strProductDetail		= "";
	string				strSymptom				= "";

	DateTime			DateFinishEstimate		= DateTime.Now;
	long				lOfficerNumber			= 0;
	string				strFixDetail			= "";
	decimal				nCostRepair				= 0;
	DateTime			DateFinish				= DateTime.Now;
	string				strComment				= "";

	string				strGroupName			= "";
	string				strBrandName			= "";
	string				strModel				= "";
	string				strSN					= "";
	string				strAccessory			= "";



	// ตรวจสอบว่า row นี้ถูกเลือกหรือไม่
	if (bSuccess)
	{
		if (dtG01.Row < 0)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError1",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// ตรวจสอบว่าเป็น job ที่ออก offline หรือไม่
	if (bSuccess)
	{
		// The row values are read inside this block so the branch check that follows can use
		// lBranchNumber.
		lID				= Convert.ToInt32(dtG01.GetRow().Cells["ID"].Value);
		lBranchNumber	= Convert.ToInt32(dtG01.GetRow().Cells["BranchNumber"].Value);
		strBillNumber	= Convert.ToString(dtG01.GetRow().Cells["BillNumber"].Value).TrimEnd(null);

		if (strBillNumber.Length >= 2)
		{
			if(strBillNumber.Substring(0, 2).ToUpper() == "OL")
			{
				// Unlike btEditClick, an OL bill is refused in online mode whatever its JobStatus.
				if (!myClass.m_bOffLineMode)
				{

					bSuccess		= false;

					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError2",
										out m_strFormLangObjectText, out m_fFormLangFont);

					strErrorMessage	= m_strFormLangObjectText;
				}
			}
		}
	}

	// ตรวจสอบว่า branch นี้สามารถแก้ไข received job นี้ได้หรือไม่
	if (bSuccess)
	{
		if (lBranchNumber != myClass.BranchNumber)
		{
			bSuccess		= false;

			myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError3",
								out m_strFormLangObjectText, out m_fFormLangFont);

			strErrorMessage	= m_strFormLangObjectText;
		}
	}

	// เปิด connection
	if (bSuccess)
	{
		try
		{
			objConnection.Open();
		}
		catch(Exception ex)
		{
			bSuccess		= false;
			strErrorMessage	= ex.Message;
		}
	}

	// ค้นหาข้อมูล received job ที่จะแก้ไข
	if (bSuccess)
	{
		try
		{
			objCmdSelect.CommandText	= "SELECT * FROM RepairJob " +
											"WHERE RepairJob.BranchNumber =" + myClass.BranchNumber.ToString() +
											"AND RepairJob.ID = " + lID.ToString();
			objDataReaderIOPR			= objCmdSelect.ExecuteReader();

			if (objDataReaderIOPR.Read())
			{

				// อ่าน JobStatus
				i					= objDataReaderIOPR.GetOrdinal("JobStatus");
				lJobStatus			= objDataReaderIOPR.GetInt32(i);

				// ตรวจสอบ JobStatus
				if (lJobStatus == 2)
				{
					// JobStatus 2 is refused here, whereas btEditClick opens such a job in mode 4.
					bSuccess			= false;

					myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError4",
										out m_strFormLangObjectText, out m_fFormLangFont);
					strErrorMessage		= m_strFormLangObjectText;
				}

				// ตรวจสอบ Status
				if (bSuccess)
				{
					i					= objDataReaderIOPR.GetOrdinal("Status");
					// A non-NULL Status, such as a cancelled job's 1, blocks opening it.
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						bSuccess			= false;

						myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError5",
											out m_strFormLangObjectText, out m_fFormLangFont);
						strErrorMessage		= m_strFormLangObjectText;
					}
				}


				if (bSuccess)
				{
					// From here the column reads match btEditClick, each keeping its default when
					// DBNull.
					i					= objDataReaderIOPR.GetOrdinal("DateStart");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateStart			= objDataReaderIOPR.GetDateTime(i);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerNumber");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						lCustomerNumber		= objDataReaderIOPR.GetInt32(i);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("CustomerTel");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerTel		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}
					i					= objDataReaderIOPR.GetOrdinal("CustomerMobile");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strCustomerMobile	= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("ProductDetail");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strProductDetail	= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("GroupName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strGroupName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("BrandName");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strBrandName		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Model");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strModel			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("SN");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strSN				= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Accessory");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strAccessory		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

					i					= objDataReaderIOPR.GetOrdinal("Symptom");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strSymptom			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}


					i					= objDataReaderIOPR.GetOrdinal("DateFinishEstimate");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateFinishEstimate	= objDataReaderIOPR.GetDateTime(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("OfficerNumber");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						lOfficerNumber		= objDataReaderIOPR.GetInt32(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("FixDetail");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strFixDetail		= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}
					i					= objDataReaderIOPR.GetOrdinal("CostRepair");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						nCostRepair			= objDataReaderIOPR.GetDecimal(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("DateFinish");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						DateFinish			= objDataReaderIOPR.GetDateTime(i);
					}
					i					= objDataReaderIOPR.GetOrdinal("Comment");
					if (!objDataReaderIOPR.IsDBNull(i))
					{
						strComment			= objDataReaderIOPR.GetString(i).TrimEnd(null);
					}

				}
			}
			else
			{
				// No matching row for this branch and ID is reported as its own error.
				bSuccess			= false;

				myClass.GetObjectFromFormLangDataSet (FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btFixFinish_ClickError6",
									out m_strFormLangObjectText, out m_fFormLangFont);
				strErrorMessage		= m_strFormLangObjectText;
			}

			objDataReaderIOPR.Close();
		}
		catch(Exception ex)
		{
			bSuccess		= false;
			strErrorMessage	= ex.Message;
		}
	}

	// ปิด Connection
	objConnection.Close();

	// ดำเนินการต่อ
	if (bSuccess)
	{
		// The dialog is filled exactly as in btEditClick; only the mode differs.
		fRepairJobAddEdit		fAddEdit	= new fRepairJobAddEdit();

		fAddEdit.fParent				= this;
		// Mode 2 is always used here, so this path never shows the JobStatus 2 message used by
		// btEditClick.
		fAddEdit.iMode					= 2;

		fAddEdit.lLoginONumber			= lLoginONumber;
		fAddEdit.myClass				= myClass;

		fAddEdit.lbID.Text				= lID.ToString();
		fAddEdit.tbBillNumber.Text		= strBillNumber;

		// As in btEditClick, JobStatus must be a valid index into cbJobStatus.
		fAddEdit.cbJobStatus.SelectedIndex		= System.Convert.ToInt32 (lJobStatus);

		fAddEdit.dpDateStart.Value		= DateStart;
		fAddEdit.lCustomerNumber		= lCustomerNumber;
		fAddEdit.tbCustomerName.Text	= strCustomerName;
		fAddEdit.tbCustomerTel.Text		= strCustomerTel;
		fAddEdit.tbCustomerMobile.Text	= strCustomerMobile;
		fAddEdit.tbProductDetail.Text	= strProductDetail;
		fAddEdit.tbGroupName.Text		= strGroupName;
		fAddEdit.tbBrandName.Text		= strBrandName;
		fAddEdit.tbModel.Text			= strModel;
		fAddEdit.tbSN.Text				= strSN;
		fAddEdit.tbAccessory.Text		= strAccessory;
		fAddEdit.tbSymptom.Text			= strSymptom;

		fAddEdit.dpDateFinishEstimate.Value	= DateFinishEstimate;
		fAddEdit.m_lRepairJobOfficer	= lOfficerNumber;
		fAddEdit.tbFixDetail.Text		= strFixDetail;
		fAddEdit.tbCostRepair.Text		= nCostRepair.ToString(myClass.GetDecimalPlacesFormatString());
		fAddEdit.dpDateFinish.Value		= DateFinish;
		fAddEdit.tbComment.Text			= strComment;

		fAddEdit.iSellWorkingTime		= iSellWorkingTime;
		fAddEdit.m_bCanEditSell			= m_bCanEditSell;
		fAddEdit.m_bCanCancelSell		= m_bCanCancelSell;
		fAddEdit.m_bCanSell				= m_bCanSell;

		// Modal: the buttons are recalculated from the grid's current row only after the dialog
		// closes.
		fAddEdit.ShowDialog();

		SetJobStatusButton();
	}
	else
	{
		if (strErrorMessage != "")
		{
			System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

}
	}
}
