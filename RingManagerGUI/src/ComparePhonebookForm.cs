/*
 * Shows the result of comparing a local phonebook with the modem's, in one grid of users and one
 * of groups whose rows come from the DataTables set through UserTable and GroupTable. Column 3 of
 * each bound row is read as a bool that turns the row red, and column 4 as the compare item object
 * that supplies the detail text in the side boxes and the action to invert. The shared context
 * menu inverts the selected item's action and rebinds the grid from compareRes, so the rows and
 * compareRes must share the same item objects. The OK and Cancel buttons set DialogResult and hide
 * the form for the caller to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RingManagerCore;
using RingManagerCore.Synchronization;
using RingManagerGUI;
using Action = RingManagerCore.Synchronization.Action;

namespace RingManagerGUI
{
    public partial class ComparePhonebookForm : Form
    {
        #region vars

        /// <summary>
        /// Comparison the form was built from; used only to rebuild the user or group table after
        /// an action is inverted.
        /// </summary>
        CompareResult compareRes;

        #endregion

        #region constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="compareRes">Elenco delle modifiche da effettuare per allineare i due phonebook, utente e gruppi.</param>
        public ComparePhonebookForm(CompareResult compareRes)
        {
            InitializeComponent();
            this.compareRes = compareRes;
        }

        #endregion

        #region properties

        /// <summary>
        /// Setter only, and the caller must set it after construction. The table's columns follow
        /// the designer order local, action, modem, conflict, compareUser, so index 3 must hold a
        /// bool and index 4 a CompareUserItem.
        /// </summary>
        public DataTable UserTable
        {
            set { dG_SynchUsers.DataSource = value; }
        }

        public DataTable GroupTable
        {
            set { dGV_SynchGroups.DataSource = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Runs before each row is drawn. The conflict value at index 3 is cast straight to bool,
        /// so DBNull or any other type there throws. Both branches assign a colour, so a row that
        /// was red turns black again once its value is false.
        /// </summary>
        private void DG_SynchUsersRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((bool) ((DataRowView) dG_SynchUsers.Rows[e.RowIndex].DataBoundItem)[3])
            {
                dG_SynchUsers.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
            else
            {
                dG_SynchUsers.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same rule as for users: index 3 of a group row is the conflict flag.
        /// </summary>
        private void DGV_SynchGroupsRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((bool) ((DataRowView) dGV_SynchGroups.Rows[e.RowIndex].DataBoundItem)[3])
            {
                dGV_SynchGroups.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
            else
            {
                dGV_SynchGroups.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// MultiSelect is off, so SelectedRows[0] is the only selected row. Cell 4 carries the
        /// CompareUserItem behind the row.
        /// </summary>
        private void DG_SelectionChanged(object sender, EventArgs e)
        {
            if (dG_SynchUsers.SelectedRows.Count > 0)
            {
                DataGridViewRow sel = dG_SynchUsers.SelectedRows[0];

                CompareUserItem cui = sel.Cells[4].Value as CompareUserItem;

                string local, modem;

                // The local details stay empty for push and memory-full actions, even when a local
                // user exists.
                if (cui.LocalUsr != null && cui.SelectedAction != Action.PushAction &&
                    cui.SelectedAction != Action.MemoryFullAction)
                {
                    // The resource text stores line breaks as a backslash followed by n, and
                    // Replace turns them into real newlines. The placeholders take, in order:
                    // phone, name, surname, group, enabled text and expiration date.
                    local = string.Format(RingManagerGUIRes.synchLocalUserStr.Replace("\\n", "\n"),
                        cui.LocalUsr.Phone,
                        cui.LocalUsr.Name,
                        cui.LocalUsr.Surname,
                        cui.LocalUsr.Group,
                        cui.LocalUsr.Enabled
                            ? RingManagerGUIRes.enabled
                            : RingManagerGUIRes.disabled,
                        cui.LocalUsr.ExpirationDate.Date.ToShortDateString());
                }
                else
                    local = "";

                if (cui.RemoteUser != null)
                {
                    // The remote text has no name or surname and takes only phone, group, enabled
                    // text and date.
                    modem = string.Format(
                        RingManagerGUIRes.synchRemoteUserStr.Replace("\\n", "\n"),
                        cui.RemoteUser.Phone,
                        cui.RemoteUser.Group,
                        cui.RemoteUser.Enabled
                            ? RingManagerGUIRes.enabled
                            : RingManagerGUIRes.disabled,
                        cui.RemoteUser.ExpirationDate.Date.ToShortDateString());
                }
                else
                    modem = "";

                rTB_localUser.Text = local;
                rTB_modemUser.Text = modem;
            }
        }

        /// <summary>
        /// Same flow as DG_SelectionChanged, but for groups, whose details add a schedule and the
        /// enabled months.
        /// </summary>
        private void DGV_SynchGroupsSelectionChanged(object sender, EventArgs e)
        {
            if (dGV_SynchGroups.SelectedRows.Count > 0)
            {
                DataGridViewRow sel = dGV_SynchGroups.SelectedRows[0];

                CompareGroupItem cgi = sel.Cells[4].Value as CompareGroupItem;

                string localGrp, modemGrp;

                if (cgi.LocalGroup != null && cgi.SelectedAction != Action.PushAction &&
                    cgi.SelectedAction != Action.MemoryFullAction)
                {
                    DateTime[] localStart, localEnd;
                    // Both arrays are filled by the call, and the loop reads indexes 0 to 6 of
                    // each. Each start and end pair becomes "start-end", and the pairs are joined
                    // by ", " with no separator after the seventh.
                    cgi.LocalGroup.get_scheduled_time(out localStart, out localEnd);

                    StringBuilder str = new StringBuilder();
                    for (int i = 0; i < 7; i++)
                    {
                        str.Append(localStart[i].ToShortTimeString() + "-" + localEnd[i].ToShortTimeString());
                        if (i < 6)
                            str.Append(", ");
                    }
                    string gFascia = str.ToString();

                    // Indexes 0 to 11 are checked in order from January to December. Each enabled
                    // month appends its short name followed by ", ".
                    bool[] enMon = cgi.LocalGroup.EnabledMonths;
                    int mon = 0;

                    str = new StringBuilder();
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthJanBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthFebBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthMarBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthAprBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthMayBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthJunBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthJulBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthAugBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthSepBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthOctBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthNovBrief + ", " : "");
                    mon++;
                    str.Append(enMon[mon] ? RingManagerGUIRes.monthDicBrief + ", " : "");

                    string gMesi = str.ToString();
                    // Trims the trailing ", ". For example, with only January and March enabled,
                    // "Jan, Mar, " becomes "Jan, Mar". With no month enabled the string is empty
                    // and the guard skips the trim.
                    if (gMesi.Length >= 2)
                        gMesi = gMesi.Substring(0, gMesi.Length - 2);

                    // The placeholders take, in order: name, expiration date, enabled text,
                    // PinGate, the schedule string and the months string.
                    localGrp = string.Format(RingManagerGUIRes.synchLocalGrpStr.Replace("\\n", "\n"),
                        cgi.LocalGroup.GroupName,
                        cgi.LocalGroup.ExpirationDate.ToShortDateString(),
                        cgi.LocalGroup.Enabled
                            ? RingManagerGUIRes.enabled
                            : RingManagerGUIRes.disabled,
                        cgi.LocalGroup.PinGate,
                        gFascia,
                        gMesi);
                }
                else
                    localGrp = "";

                if (cgi.RemoteGroup != null)
                {
                    // Only the remote group's name is shown, and this format string is not passed
                    // through the newline Replace.
                    modemGrp = string.Format(RingManagerGUIRes.synchRemoteGrpStr,
                        cgi.RemoteGroup.GroupName);
                }
                else
                    modemGrp = "";

                rTB_localGroups.Text = localGrp;
                rTB_modemGroups.Text = modemGrp;
            }
        }

        /// <summary>
        /// The form is hidden rather than disposed, so the caller can still read DialogResult and
        /// the form's state.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// SourceControl tells which grid opened the shared menu. The Opening handler has already
        /// confirmed that a row is selected. After the action is inverted, the whole grid is
        /// rebound to a table rebuilt by compareRes, because the current table holds the values
        /// from before the change.
        /// </summary>
        private void invertiAzioneSelezionataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuSynch.SourceControl == dG_SynchUsers)
            {
                CompareUserItem cuf = (CompareUserItem) dG_SynchUsers.SelectedRows[0].Cells[4].Value;
                cuf.InvertActionFile();
                dG_SynchUsers.DataSource = compareRes.GetUserTableFile();
            }
            else if (contextMenuSynch.SourceControl == dGV_SynchGroups)
            {
                CompareGroupItem cgf = (CompareGroupItem) dGV_SynchGroups.SelectedRows[0].Cells[4].Value;
                cgf.InvertActionFile();
                dGV_SynchGroups.DataSource = compareRes.GetGroupTableFile();
            }
        }

        /// <summary>
        /// The menu opens only for a selected row whose action is pull, or a conflict whose status
        /// is PYUD, NYUD or PYUE. Every other case sets e.Cancel. The Count check comes first
        /// because SelectedRows[0] throws on an empty collection. If the source is neither grid,
        /// nothing here runs and the menu opens.
        /// </summary>
        private void contextMenuSynch_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (contextMenuSynch.SourceControl == dG_SynchUsers)
            {
                if (dG_SynchUsers.SelectedRows.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                CompareUserItem cuf = (CompareUserItem) dG_SynchUsers.SelectedRows[0].Cells[4].Value;
                if (cuf.SelectedAction == Action.PullAction)
                {
                    contextMenuSynch.Visible = true;
                    contextMenuSynch.Enabled = true;
                }
                else if (cuf.SelectedAction == Action.ConflictAction)
                {
                    if (cuf.UserStatus == Status.PYUD ||
                        cuf.UserStatus == Status.NYUD ||
                        cuf.UserStatus == Status.PYUE)
                    {
                        contextMenuSynch.Visible = true;
                        contextMenuSynch.Enabled = true;
                    }
                    else
                        e.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (contextMenuSynch.SourceControl == dGV_SynchGroups)
            {
                if (dGV_SynchGroups.SelectedRows.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                CompareGroupItem cgf = (CompareGroupItem) dGV_SynchGroups.SelectedRows[0].Cells[4].Value;
                if (cgf.SelectedAction == Action.PullAction)
                {
                    contextMenuSynch.Visible = true;
                    contextMenuSynch.Enabled = true;
                }
                else if (cgf.SelectedAction == Action.ConflictAction)
                {
                    if (cgf.GroupStatus == Status.PYUD ||
                        cgf.GroupStatus == Status.NYUD ||
                        cgf.GroupStatus == Status.PYUE)
                    {
                        contextMenuSynch.Visible = true;
                        contextMenuSynch.Enabled = true;
                    }
                    else
                        e.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion
    }
}
