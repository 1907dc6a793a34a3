/*
 * Shows the user, before a synchronization is written, how many users and groups will be added,
 * changed or deleted on the device, and which settings will take their local value. Only items
 * whose selected action is ModifyModem are counted. A null LastCompareResult or
 * LastCompareSettingsResult leaves out its lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RingManagerCore.Synchronization;
using Action = RingManagerCore.Synchronization.Action;

namespace RingManagerGUI
{
    public partial class SynchroSummary : Form
    {
        // Lists what the last comparisons of synchronization will write to the device;
        // OK closes with Yes, which is what the caller goes on with.
        public SynchroSummary(Synchronization synchronization)
        {
            InitializeComponent();
            CompareResult compareRes = synchronization.LastCompareResult;
            if (compareRes != null)
            {
                // Index 0 counts additions (no remote copy), 1 counts changes (both copies) and 2
                // counts deletions (no local copy); for example, a user present only locally goes
                // to users[0].
                int[] users = new int[3];
                int[] groups = new int[3];
                foreach (DataRow row in compareRes.GetUserTable().Rows)
                {
                    CompareUserItem item = (CompareUserItem)row["compareUser"];
                    if (item.SelectedAction == Action.ModifyModem)
                        users[item.LocalUsr == null ? 2 : (item.RemoteUser == null ? 0 : 1)]++;
                }
                foreach (DataRow row in compareRes.GetGroupTable().Rows)
                {
                    CompareGroupItem item = (CompareGroupItem)row["compareGroup"];
                    if (item.SelectedAction == Action.ModifyModem)
                        groups[item.LocalGroup == null ? 2 : (item.RemoteGroup == null ? 0 : 1)]++;
                }
                // The six count lines always appear in this order, with zeros where nothing
                // applies.
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summAddUsrNb, users[0]));
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summModUsrNb, users[1]));
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summDelUsrNb, users[2]));
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summAddGrpNb, groups[0]));
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summModGrpNb, groups[1]));
                lbSummary.Items.Add(String.Format(RingManagerGUIRes.summDelGrpNb, groups[2]));
            }
            CompareSettingsResult settingsRes = synchronization.LastCompareSettingsResult;
            if (settingsRes != null)
            {
                DataTable settings = settingsRes.GetSettingsTable();
                // SelectedActions is read by position, in step with the table's row order, so row
                // i's action is SelectedActions[i].
                for (int i = 0; i < settings.Rows.Count; i++)
                    if (settingsRes.SelectedActions[i] == Action.ModifyModem)
                        lbSummary.Items.Add(settings.Rows[i]["settingName"] + ": " + settings.Rows[i]["local"]);
            }
        }
    }
}
