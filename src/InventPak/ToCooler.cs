/*
 * Holds row types filled from a query and a static toolbox for the inventory screens. LotInfo,
 * DetailInfo, POInfo and TrailerInfo each copy named columns from the statement's current row when
 * built. Global keeps the shared log and the signed-in user list, and has helpers for sequences,
 * skid numbers, grid layout files and Telerik button colours. ToCooler moves part of a
 * production-floor entry back onto its inventory detail row and can split that amount onto a new
 * skid. The button colour helpers take their pressed-look colours from the dummy button that
 * PrepareDummyButtonColor builds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using NorleRio;
using System.Linq;
using System.IO;
using System.Timers;
using Telerik.WinControls.UI;

namespace InventPak
{
public class LotInfo
{
	public LotInfo(SqlStmt stmt) 
	{
		InventId = stmt.ifetch("id"); 
		TrailerId = stmt.ifetch("trailer_id"); 
		SuppName = stmt.fetch("supp_name"); 
		LotNo = stmt.ifetch("lot_no"); 
		PoNum = stmt.fetch("po_num"); 
		ItemCode = stmt.fetch("item_code"); 
		WeightType = stmt.tfetch("weight_type"); 
		HarvestDate = stmt.dtfetch("harvest_date"); 
		Grower = stmt.fetch("grower"); 
		Ranch = stmt.fetch("ranch"); 
		CuttingCode = stmt.fetch("cutting_code"); 
		Descr =stmt.fetch("descr"); 
		Quantity = stmt.ifetch("qty"); 
		Received = stmt.ifetch("recvd_qty"); 
		RecvdFlag = stmt.tfetch("recvd_flag");
		// Taken from whether grower is null, not from the text that Grower fetched.
		HasLotInfo = !stmt.IsNull("grower");
		UserName = stmt.fetch("user_name");
		UseInProd = stmt.tfetch("use_in_prod");
	}
	
  public int InventId;
  public int TrailerId;
  public string SuppName;
  public int LotNo;
  public string PoNum;
  public string ItemCode;
  public bool WeightType;
  public DateTime HarvestDate;
  public string Grower;
  public string Ranch;
  public string CuttingCode;
  public string Descr;
  public int Quantity;
  public int Received;
  public bool RecvdFlag;
  public bool HasLotInfo;
  public string UserName;
  public bool UseInProd;
}

public class DetailInfo
{
	public DetailInfo() {}
	public DetailInfo(SqlStmt stmt) 
	{
		InventId = stmt.ifetch("invent_id");
		Id = stmt.ifetch("id");
		RecvdFlag = stmt.tfetch("recvd_flag");
		SkidNo = stmt.ifetch("skid_no");
	}

	public int InventId;
  public int Id;
  public bool RecvdFlag;
  public int SkidNo;
}

public class POInfo
{
	public POInfo(SqlStmt stmt) 
	{
		Id = stmt.ifetch("id"); 
		RecvdFlag = stmt.tfetch("recvd_flag");
		PoNum = stmt.fetch("po_num");
		SuppName = stmt.fetch("supp_name");
	}

	public int Id;
  public bool RecvdFlag;
  public string PoNum;
  public string SuppName;
}

public class TrailerInfo
{
	public TrailerInfo(SqlStmt stmt) 
	{
		Carrier = stmt.fetch("carrier");
		Id = stmt.ifetch("id");
		Dock = stmt.ifetch("door");
	}

	public string Carrier;
  public int Id;
  public int Dock;
}

internal class Global
{
	public static MessLog messLog = new MessLog(Path.Combine(Settings.DEFAULT_DATAPATH, @"log\InventPak.log"));
	public static List<UserInfo> userList = new List<UserInfo>();
	/// <summary>
	/// An index into userList, not a user's Id.
	/// </summary>
	public static int LastUserId = 0;
	
	public static SqlStmt GetStmt()
	{
		return new SqlStmt("MainConn") { Mess = messLog };
	}
	
	/// <summary>
	/// One above the lot's highest skid_no, e.g. skids 1, 2 and 5 give 6; if the query reports no
	/// result, numbering starts at 1.
	/// </summary>
	public static int GetSkidNo(SqlStmt stmt, int InventId)
	{
		if (stmt.DoSQLFormat("select max(skid_no) as maxskid FROM invent_detail WHERE invent_id = {0}", InventId))
			return stmt.ifetch("maxskid") + 1;
		else
			return 1;
	}
	
	/// <summary>
	/// The password dialog opens only when nobody is signed in or AlwaysAdd is set. Otherwise
	/// result keeps its starting OK value, and the method returns true without asking.
	/// </summary>
	public static bool AddUser(RadLabelElement lblUserList, bool AlwaysAdd, bool supers)
	{
		DialogResult result = DialogResult.OK;
		if (userList.Count == 0 || AlwaysAdd)
			using (frmPassword frm = new frmPassword())
			{
				frm.SupersOnly = supers;
				result = frm.ShowDialog();
				if (result == DialogResult.OK)
				{
					// Points at the last entry of userList; with an empty list this is -1.
					LastUserId = userList.Count - 1;
					RefreshUserList(lblUserList);
				}
			}
		return result == DialogResult.OK;
	}
	
	public static bool AddUser(RadLabelElement lblUserList)
	{
		return AddUser(lblUserList, false, false);
	}

	/// <summary>
	/// Tries the query up to four times and stops at the first try with no LastError, logging when
	/// success needed a retry. The statement is closed in finally even if the fetch throws.
	/// </summary>
	public static int CurrentSequence(string seqName)
	{
		int val = 0;
		SqlStmt stmt = GetStmt();
		try
		{
			for (int ntry = 0; ntry < 4; ntry++)
			{
				stmt.DoSQL(SqlHelper.CurrentSequence(seqName));
				if (stmt.LastError == string.Empty)
				{
					if (ntry > 0)
						messLog.Flush("CurrentSequence() success");
					break;
				}
			}
			val = stmt.ifetch("current_value");
		}
		finally
		{
			stmt.Close();
		}
		return val;
	}
	
	public static void NextSequence(string seqName)
	{
		SqlStmt stmt = GetStmt();
		try
		{
			stmt.DoSQL(SqlHelper.NextSequence(seqName));
		}
		finally
		{
			stmt.Close();
		}
	}
	
	/// <summary>
	/// Gives "Users: A, B", or "Users: (none)" for an empty list.
	/// </summary>
	public static void RefreshUserList(RadLabelElement lbl)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (UserInfo info in userList)
		{
			if (sb.Length > 0)
				sb.Append(", ");
			sb.Append(info.UserName);
		}
		if (sb.Length == 0)
			sb.Append("(none)");
		lbl.Text = "Users: " + sb.ToString();
	}
	
	/// <summary>
	/// Takes each column name from the fourth field of its schema row and leaves out id in any
	/// letter case. An INSERT ... SELECT with this list copies a row and lets the database assign
	/// the new id.
	/// </summary>
	public static string ColumnListNoId(SqlConn conn, string tableName)
	{
		List<string> colList = new List<string>();
		string[][] schemas = conn.GetSchemasa(tableName);
		for (int ntCol = 0; ntCol < schemas.Length; ntCol++)
		{
			string[] schema = schemas[ntCol];
			if (!schema[3].Equals("id", StringComparison.CurrentCultureIgnoreCase))
				colList.Add(schema[3]);
		}
		// Drops the header row that GetSchemasa puts first.
		colList.RemoveAt(0);
		return string.Join(",", colList.ToArray());
	}
	
	/// <summary>
	/// Three steps share one statement. First the prod_floor row shrinks, then the invent_detail
	/// row is credited, and when the chosen op code is above zero the credit moves onto a copied
	/// detail row with its own skid and label. AmountSent counts cases when CaseType is set, and is
	/// a percent otherwise.
	/// </summary>
	public static void ToCooler(int pflrId, frmToCooler frm)
	{
		SqlStmt stmt = GetStmt();
		try
		{
			// get all the column names from invent_detail, except id, and then build a list seperated by commas
			string invdetColumns = ColumnListNoId(stmt.Conn, "invent_detail");
			// update the prod_floor entry
			SqlHelper fh = new SqlHelper(SqlHelper.dbType.SqlServer);
			// Read before the floor update, so inWgt and inCases hold the old values that inNet
			// uses.
			stmt.DoSQLFormat("SELECT invent_id, invent_det_id, wgt_left, cases_left FROM prod_floor WHERE id = {0}", pflrId);
			int invDetId = stmt.ifetch("invent_det_id");
			int invId = stmt.ifetch("invent_id");
			double inWgt = stmt.dfetch("wgt_left");
			int inCases = stmt.ifetch("cases_left");
			if (frm.CaseType)
			{
					// The database evaluates these expressions on the row's current values, e.g.
					// 200 weight over 10 cases with 4 sent leaves 200 - 20 * 4 = 120 and 6 cases.
					fh.Add("wgt_left", string.Format("wgt_left - ((wgt_left / cases_left) * {0})", frm.AmountSent), false);
					fh.Add("cases_left", string.Format("cases_left - {0}", frm.AmountSent), false);
					if (frm.AmountSent == frm.MaxCases)
						fh.Add("returned", 1);
			}
			else
			{
				// At 25 percent sent, 200 becomes 200 * 75 / 100 = 150.
				fh.Add("wgt_left", string.Format("wgt_left * {0} / 100", (100 - frm.AmountSent)), false);
				if (frm.AmountSent == 100)
					fh.Add("returned", 1);
			}
			stmt.DoSQLFormat(fh.BuildUpdate("UPDATE prod_floor", string.Format("WHERE id = {0}", pflrId)));
			// update invent_detail -- left on cooler
			fh.Clear();
			// fh was cleared just before, so the floor columns don't carry into this update.
			fh.Add("to_prod", "null", false);
			// What comes back, figured from the values read before the floor update.
			double inNet = frm.CaseType ? (inWgt / inCases) * frm.AmountSent : inWgt * frm.AmountSent / 100;
			if (frm.CaseType)
			{
				// With the figures above, case mode credits 80 weight and 4 cases, and weight mode
				// at 25 percent credits 50.
				fh.Add("wgt_left", string.Format("wgt_left + {0}", inNet), false);
				fh.Add("cases_left", string.Format("cases_left + {0}", frm.AmountSent), false);
			}
			else
				fh.Add("wgt_left", string.Format("wgt_left + {0}", inNet), false);
			stmt.DoSQL(fh.BuildUpdate("UPDATE invent_detail", string.Format("WHERE id = {0}", invDetId)));
			// create invent_detail -- being returned
			GridViewDataRowInfo row = (GridViewDataRowInfo)frm.cboOpCode.SelectedItem;
			// An op code of 0 or less leaves the returned amount on the original detail row, and
			// no new skid is made.
			int opCode = (int)row.Cells["code"].Value;
			if (opCode > 0)
			{
				// Copies the detail row with every column except id so the database assigns the
				// new id; SCOPE_IDENTITY() in the same batch is this insert's id.
				stmt.DoSQLFormat("INSERT INTO invent_detail SELECT {1} FROM invent_detail WHERE id = {0}; SELECT SCOPE_IDENTITY() as invdetid", invDetId, invdetColumns);
				int invDetNewId = stmt.ifetch("invdetid");
				// What came back goes on the new skid alone, so the original row gives back the
				// credit above (no cases in weight mode) and the new skid holds just that amount.
				int casesBack = frm.CaseType ? frm.AmountSent : 0;
				stmt.DoSQLFormat("UPDATE invent_detail SET wgt_left = wgt_left - {1}, cases_left = cases_left - {2} WHERE id = {0}", invDetId, inNet, casesBack);
				// Runs after the copy is inserted. The copy carries the original skid_no, so the
				// maximum is unchanged, e.g. skids 1 to 3 give 4.
				int skidNo = GetSkidNo(stmt, invId);
				fh.Clear();
				fh.Add("net_weight", inNet);
				fh.Add("wgt_left", inNet);
				fh.Add("cases_left", casesBack);
				fh.Add("skid_no", skidNo);
				fh.Add("op_code", opCode);
				stmt.DoSQL(fh.BuildUpdate("UPDATE invent_detail", string.Format("WHERE id = {0}", invDetNewId)));
				Label.SkidLabel("Skid Label", invDetNewId, Settings.Default.RecLabels);
			}
		}
		finally
		{
			stmt.Close();
		}
	}
	
	/// <summary>
	/// Layouts live per form as &lt;form name&gt;.xml in the data folder. Returns true only when
	/// that file exists and loads, and a load error is shown rather than thrown.
	/// </summary>
	public static bool LoadLayout(Form form, RadGridView grd)
	{
		bool result = false;
		string fileName = Path.Combine(Settings.DEFAULT_DATAPATH, string.Format("{0}.xml", form.Name));
		if (File.Exists(fileName))
		{
			try
			{
				grd.LoadLayout(fileName);
				result = true;
			}
			catch (Exception ex)
			{
				RadMessageBox.Show(ex.Message);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Writes the same file that LoadLayout reads; a failure is shown, not thrown.
	/// </summary>
	public static void SaveLayout(Form form, RadGridView grd)
	{
		string fileName = Path.Combine(Settings.DEFAULT_DATAPATH, string.Format("{0}.xml", form.Name));
		try
		{
			grd.SaveLayout(fileName);
		}
		catch (Exception ex)
		{
			RadMessageBox.Show(ex.Message);
		}
	}
	
	/// <summary>
	/// Removes every .xml file directly in the data folder, so all saved layouts go, along with any
	/// other XML kept there.
	/// </summary>
	public static void ResetLayouts()
	{
		string[] path = Directory.GetFiles(Settings.DEFAULT_DATAPATH, "*.xml");
		foreach(string fileName in path)
		{
			File.Delete(fileName);
		}
	}
	
	/// <summary>
	/// The target is the fill primitive found as the first child of the button's first child. With
	/// the dummy from PrepareDummyButtonColor, this paints the theme's pressed look.
	/// </summary>
	public static void  DefaultFillColor(RadToggleButton btnDummy, RadToggleButton destButton)
	{
		((FillPrimitive)(destButton).GetChildAt(0).GetChildAt(0)).BackColor2 = ((RadButtonElement)btnDummy.ButtonElement).ButtonFillElement.BackColor2;
		((FillPrimitive)(destButton).GetChildAt(0).GetChildAt(0)).BackColor3 = ((RadButtonElement)btnDummy.ButtonElement).ButtonFillElement.BackColor3;
		((FillPrimitive)(destButton).GetChildAt(0).GetChildAt(0)).BackColor4 = ((RadButtonElement)btnDummy.ButtonElement).ButtonFillElement.BackColor4;
		((FillPrimitive)destButton.GetChildAt(0).GetChildAt(0)).BackColor = ((RadButtonElement)btnDummy.ButtonElement).ButtonFillElement.BackColor;
	}

	public static void ColorButton(RadToggleButton button, Color color)
	{
		((FillPrimitive)(button).GetChildAt(0).GetChildAt(0)).BackColor2 = color;
		((FillPrimitive)(button).GetChildAt(0).GetChildAt(0)).BackColor3 = color;
		((FillPrimitive)(button).GetChildAt(0).GetChildAt(0)).BackColor4 = color;
		((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor = color;
	}
	
  /// <summary>
  /// Sibling toggle buttons that share a string Tag act as one group: each of them is switched off,
  /// and the given button keeps its state. With changeBackground, an Off button gets the dummy's
  /// colours, and an On button or a cleared sibling gets a flat fill in its own BackColor.
  /// </summary>
  public static void ToggleButtons(RadToggleButton btnDummy, RadToggleButton button, bool changeBackground)
  {
    if (changeBackground)	
    {
      if (button.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
        DefaultFillColor(btnDummy, button);
      else    
        ColorButton(button, button.BackColor);
    }
    
    string tag = (string)button.Tag;
    
    foreach (Control c in button.Parent.Controls)
    {
      if (c != null && c != button && c is RadToggleButton)
      {
        RadToggleButton b = (RadToggleButton)c;
        // A null or non-string Tag never matches, so untagged buttons belong to no group.
        if (b.Tag != null && b.Tag.GetType() == typeof(string) && tag == (string)c.Tag)
        {
          if (changeBackground)
            ColorButton(b, b.BackColor);
          b.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
        }
      }
    }
  }
  
  /// <summary>
  /// Only the chosen button is turned on and painted; the state of the other one is left as it was.
  /// </summary>
  public static void SetToggle(SqlStmt stmt, string colName, RadToggleButton btnDummy, RadToggleButton btnYes, RadToggleButton btnNo)
  {
  	if (stmt.tfetch(colName))
  	{
  		btnYes.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			DefaultFillColor(btnDummy, btnYes);
  	}
		else
		{
			btnNo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			DefaultFillColor(btnDummy, btnNo);
		}
  }

  /// <summary>
  /// Trailing whitespace goes before the cut, so "ab  " with len 3 gives "ab".
  /// </summary>
  public static string MaxLength(string s, int len)
  {
    s = s.TrimEnd();
    if (s.Length > len)
      s = s.Substring(0, len);
    return s;
  }
    
  // Each sound is loaded before Play: Mono's Play reads the stream on another thread, after the
  // using block has closed it, and the failure there ends the program.
  public static void PlaySound(int ndx)
  {
    // Any index other than 0, 1 or 2 plays nothing.
    switch (ndx)
    {
      case 0:
        using (System.IO.Stream str = InventPak.Properties.Resources.LASER)
        {
          System.Media.SoundPlayer snd = new System.Media.SoundPlayer(str);
          snd.Load();
          snd.Play();
        }
        break;
      case 1:
        using (System.IO.Stream str = InventPak.Properties.Resources.vrerror)
        {
          System.Media.SoundPlayer snd = new System.Media.SoundPlayer(str);
          snd.Load();
          snd.Play();
        }
        break;
      case 2:
        using (System.IO.Stream str = InventPak.Properties.Resources.Windows_Notify_Email)
        {
          System.Media.SoundPlayer snd = new System.Media.SoundPlayer(str);
          snd.Load();
          snd.Play();
        }
        break;
    }
  }
    
  /// <summary>
  /// The fixed colours are fallbacks. They are replaced by the end values of the ControlDefault
  /// theme's pressed ButtonMouseDownFill settings when those are found, and the search stops at the
  /// first matching repository.
  /// </summary>
  public static RadToggleButton PrepareDummyButtonColor()
  {
		RadToggleButton button = new RadToggleButton();
		((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor2 = Color.FromArgb(255, 187, 110);
		((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor3 = Color.FromArgb(255, 174, 64);
		((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor4 = Color.FromArgb(254, 235, 118);
		((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor = Color.FromArgb(255, 213, 163);
    Theme t = ThemeRepository.FindTheme("ControlDefault");
    StyleGroup sg = t.FindStyleGroup("Telerik.WinControls.UI.RadButton");
    foreach (PropertySettingGroup psg in sg.PropertySettingGroups)
    {
      if (psg.Selector.Value == "RadButtonElement.Pressed")
      	foreach (StyleRepository sr in psg.Repositories)
      	{
      	  if (sr.Name == "ButtonMouseDownFill")
      	  {
      			foreach (PropertySetting ps in sr.Settings)
      			{
      				if (ps.Name == "BackColor")
      					((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor = (Color)ps.EndValue;
      				if (ps.Name == "BackColor2")
      					((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor2 = (Color)ps.EndValue;
      				if (ps.Name == "BackColor3")
      					((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor3 = (Color)ps.EndValue;
      				if (ps.Name == "BackColor4")
      					((RadButtonElement)button.ButtonElement).ButtonFillElement.BackColor4 = (Color)ps.EndValue;
      			}
      	    break;
      	  }
      	}
    }
    return button;
  }
  
  /// <summary>
  /// Changes the theme's own setting objects, not one control, so every toggle button styled from
  /// ControlDefault loses its mouse-over fill.
  /// </summary>
  public static void DisableMouseOverToggleButtonTheme()
  {
    Theme t = ThemeRepository.FindTheme("ControlDefault");
    StyleGroup sg = t.FindStyleGroup("Telerik.WinControls.UI.RadToggleButton");
    foreach (PropertySettingGroup psg in sg.PropertySettingGroups)
    {
      if (psg.Selector.Value == "RadToggleButtonElement.MouseOver")
      	foreach (StyleRepository sr in psg.Repositories)
      	{
      		if (sr.Name == "ButtonMouseOverFill")
      		{
      			foreach (PropertySetting ps in sr.Settings)
      			{
      				if (ps.Name == "BackColor")
      					ps.Value = Color.Transparent;
      				if (ps.Name == "BackColor2")
      					ps.Value = Color.Transparent;
      				if (ps.Name == "BackColor3")
      					ps.Value = Color.Transparent;
      				if (ps.Name == "BackColor4")
      					ps.Value = Color.Transparent;
      			}
      			break;
      		}
      	}
    }
  }

  public static void ChangePickerSize(RadDateTimePicker dtp)
	{
    // Widens the arrow's minimum by 30 pixels over its current width and keeps its height.
    dtp.DateTimePickerElement.ArrowButton.MinSize = new Size(dtp.DateTimePickerElement.ArrowButton.Size.Width + 30, dtp.DateTimePickerElement.ArrowButton.Size.Height);
    dtp.DateTimePickerElement.CalendarSize = new Size(300, 250);
	}

  public static void SetTimePickerNull(RadTimePicker tpk)
  {
    tpk.Value = null;
    tpk.NullText = "Not set";
  }

  public static void SetDatePickerNull(RadDateTimePicker dtp)
  {
    dtp.NullableValue = null;
    dtp.NullText = "Not set";
  }
  
  /// <summary>
  /// Automatic sizing is turned off so the fixed 34-pixel items apply. The caller gets a new Font
  /// with the list's current name and size.
  /// </summary>
  public static Font ChangeDropDownSize(RadDropDownList ddl)
  {
    ddl.AutoSizeItems = false;
    ddl.DropDownListElement.ArrowButtonMinWidth = 35;
    ddl.DropDownListElement.ItemHeight = 34;
    return new Font(ddl.Font.Name, ddl.Font.Size);
  }
    
  /// <summary>
  /// Marks the item whose name equals userName. A non-negative ndx then sets the selection by
  /// position.
  /// </summary>
  private static void RefreshUsers(RadDropDownList cboReceiver, string userName, int ndx)
  {
    cboReceiver.Items.Clear();
    foreach (UserInfo info in Global.userList)
    {
			RadListDataItem item = new RadListDataItem(info.UserName);
			if (info.UserName == userName)
				item.Selected = true;
			cboReceiver.Items.Add(item);
    }
    if (ndx >= 0)
      cboReceiver.SelectedIndex = ndx;
  }
  
  public static void RefreshUsers(RadDropDownList cboReceiver, int ndx)
  {
    RefreshUsers(cboReceiver, string.Empty, ndx);
  }
  
  public static void RefreshUsers(RadDropDownList cboReceiver, string userName)
  {
    RefreshUsers(cboReceiver, userName, -1);
  }
}

internal class UserInfo
{
	public UserInfo(int id, string user, bool super)
	{
		Id = id;
		UserName = user;
		Supervisor = super;
	}
	
	public int Id;
	public string UserName;
	public bool Supervisor;
}

internal class ItemPrefs
{
	public ItemPrefs(string item, int qty, int skid)
	{
		ItemCode = item;
		QtySkid = qty;
		SkidCnt = skid;
	}
	
	public string ItemCode;
	public int QtySkid;
	public int SkidCnt;
}
}
