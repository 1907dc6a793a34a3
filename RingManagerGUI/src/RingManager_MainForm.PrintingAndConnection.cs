/*
 * Turns the loaded device settings and phone book into a printable text report, and connects or
 * disconnects the serial modem. CreateListString fills stringPrintList with one string per printed
 * line and parks the itemList cursor on the first node. printDocument_PrintPage then draws lines
 * from that cursor until the page is full, and resumes from the same cursor on the next page. So
 * the list must be rebuilt before every print run. The modem handlers share the bConnModemState
 * flag. tryConnect runs a BackgroundWorker behind a modal progress form, and the GSM signal bar is
 * filled once a connection succeeds.
 */
namespace RingManagerGUI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using RingManagerCore;
    using System.Drawing.Printing;
    using System.Text.RegularExpressions;

    public partial class RingManager_MainForm : Form
    {
        /// <summary>
        /// Rebuilds the whole report from modemSettings and phoneBook, in a fixed order: device and
        /// client data, installation data, programming data, anonymous access schedule, groups,
        /// then users. Headings are added as the bare resource strings so that
        /// printDocument_PrintPage can recognise them by equality and give them larger fonts. The
        /// list ends with an "End of list" sentinel, and itemList is left on the first node.
        /// </summary>
        private void CreateListString()
        {
            // The list is cleared so that a second preview does not repeat the first one. The
            // empty string added next is never drawn, because printing always reads the node after
            // the cursor and the cursor starts on this first node.
            stringPrintList.Clear();
            //  Empty line
            stringPrintList.AddLast("");
            // Memo dati dispositivo
            stringPrintList.AddLast(RingManagerGUIRes.devDataMemo);
            //  Empty line
            stringPrintList.AddLast("");
            // Dati cliente
            String strString = RingManagerGUIRes.clientData;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Nome proprietario
            strString = String.Format(RingManagerGUIRes.ownerNameStr, modemSettings.OwnerName);
            stringPrintList.AddLast(strString);
            // Telelefono proprietario
            strString = String.Format(RingManagerGUIRes.ownerPhoneStr, modemSettings.OwnerPhone);
            stringPrintList.AddLast(strString);
            // Indirizzo di fatturazione
            strString = String.Format(RingManagerGUIRes.billingAddressStr, modemSettings.BillingAddress);
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Dati di installazione
            strString = RingManagerGUIRes.installationData;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            //Indirizzo installazione
            strString = String.Format(RingManagerGUIRes.instAddressStr, modemSettings.InstallationAddress);
            stringPrintList.AddLast(strString);
            // Data di installazione
            strString = String.Format(RingManagerGUIRes.instaDateStr, modemSettings.InstallationDate.Date.ToShortDateString());
            stringPrintList.AddLast(strString);
            // Telelefono dispositivo
            strString = String.Format(RingManagerGUIRes.devPhoneStr, modemSettings.ModemPhone);
            stringPrintList.AddLast(strString);
            // Numero IMEI
            strString = String.Format(RingManagerGUIRes.devIMEIStr, modemSettings.IMEIcode);
            stringPrintList.AddLast(strString);
            // Numero seriale
            strString = String.Format(RingManagerGUIRes.devSerialNbStr, modemSettings.SerialNumber);
            stringPrintList.AddLast(strString);
            // Operatore telefonico
            strString = String.Format(RingManagerGUIRes.devOperatorStr, modemSettings.Operator);
            stringPrintList.AddLast(strString);
            // The residual credit line is printed only when the controller version sorts before
            // ThirtyDayLogControllerVersion by CompareTo. For equal or later versions the line is
            // left out.
            if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.ThirtyDayLogControllerVersion) < 0)
            {
                // Credito residuo
                strString = String.Format(RingManagerGUIRes.devCreditStr, modemSettings.ResidualCredit);
                stringPrintList.AddLast(strString);
            }
            // Versione firmware
            strString = String.Format(RingManagerGUIRes.devFirmwareVersStr, modemSettings.SwControllerVersion);
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Dati di programmazione dispositivo
            strString = RingManagerGUIRes.programmingData;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // When no authorised numbers exist, a single noSmsProgNb line replaces the whole list.
            if (modemSettings.AuthorizedSmsPhoneNumber.Count > 0)
            {
                // Numeri telefonici autorizzati a inviare sms in ingresso
                strString = RingManagerGUIRes.devSMSlist;
                stringPrintList.AddLast(strString);
                for (int i=0; i<modemSettings.AuthorizedSmsPhoneNumber.Count; i++)
                {
                    // Owners are read with the same index as the numbers, so
                    // AuthorizedSmsPhoneOwner must hold at least as many entries as
                    // AuthorizedSmsPhoneNumber.
                    strString = String.Format(RingManagerGUIRes.progSMSnbStr, modemSettings.AuthorizedSmsPhoneNumber[i], modemSettings.AuthorizedSmsPhoneOwner[i]);
                    stringPrintList.AddLast(strString);
                }
            }
            else
            {
                strString = RingManagerGUIRes.noSmsProgNb;
                stringPrintList.AddLast(strString);
            }
            //Durata attivazione relè
            strString = String.Format(RingManagerGUIRes.devCommandDurationStr, modemSettings.CommandDuration);
            stringPrintList.AddLast(strString);
            // The SMS reply flag only chooses between two fixed texts; no value is formatted into
            // them.
            if (modemSettings.SMSanswer == true) strString = RingManagerGUIRes.devEnabledSMSreply;
            else strString = RingManagerGUIRes.devDisabledSMSreply;
            stringPrintList.AddLast(strString);
            // Numero di log memorizzati
            strString = String.Format(RingManagerGUIRes.devLogNbStr, modemSettings.LogNumber);
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Dati di programmazione accesso anonimo
            strString = RingManagerGUIRes.anonimAccessData;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            if (modemSettings.AnonimousAccess == true) strString = RingManagerGUIRes.devEnabledAnon;
            else strString = RingManagerGUIRes.devDisabledAnon;
            stringPrintList.AddLast(strString);
            // EnabledMonths is indexed 0 for January through 11 for December. If no month is
            // enabled, strString stays empty and an empty line is printed under the enabledMonths
            // heading.
            strString = modemSettings.AnonimousAccessGroup.EnabledMonths[0] ? RingDllRes.January + ", " : "";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[1]) strString += RingDllRes.February + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[2]) strString += RingDllRes.March + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[3]) strString += RingDllRes.April + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[4]) strString += RingDllRes.May + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[5]) strString += RingDllRes.June + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[6]) strString += RingDllRes.July + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[7]) strString += RingDllRes.August + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[8]) strString += RingDllRes.September + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[9]) strString += RingDllRes.October + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[10]) strString += RingDllRes.November + ", ";
            if (modemSettings.AnonimousAccessGroup.EnabledMonths[11]) strString += RingDllRes.December + ", ";
            // This drops the trailing ", " after the last month; for example "May, June, " becomes
            // "May, June".
            strString = strString.TrimEnd(',', ' ');
            stringPrintList.AddLast(RingManagerGUIRes.enabledMonths);
            stringPrintList.AddLast(strString);
            strString = RingDllRes.hourRanges;
            stringPrintList.AddLast(strString);
            // The same varTimeRange variable is reused later for each group's ranges.
            ScheduledTimeRanges[] varTimeRange = modemSettings.AnonimousAccessGroup.TimeRanges;
            // counter counts the non-null slots already written for the current day. It picks the
            // separator and decides whether an empty slot ends the scan, and it is reset before
            // each day.
            int counter = 0;
            strString = RingDllRes.dayMoBrief;
            // Each day is built by walking every slot of the ranges array and reading element 0
            // (Monday) of that slot's start and end arrays. Hours and minutes are written without
            // padding. For example, slots 8:00-12:00, 14:30-18:00 and then null give "8:0-12:0;
            // 14:30-18:0; , ".
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[0].Hour.ToString() + ":" + tmpStartTA[0].Minute.ToString() + "-" + tmpEndTA[0].Hour.ToString() + ":" + tmpEndTA[0].Minute.ToString();
                    // The first three written ranges are followed by "; ", and any later ones by
                    // ", ".
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    // An empty slot seen while counter is 3 or less appends ", " and ends this
                    // day. Once four ranges have been written, counter is 4, so empty slots are
                    // skipped and the scan goes on.
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            //TU riga
            counter = 0;
            // Tuesday is appended to the Monday string rather than started on a new line, so
            // Monday and Tuesday print as one line when it is added after this loop.
            strString += RingDllRes.dayTuBrief;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[1].Hour.ToString() + ":" + tmpStartTA[1].Minute.ToString() + "-" + tmpEndTA[1].Hour.ToString() + ":" + tmpEndTA[1].Minute.ToString();
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            stringPrintList.AddLast(strString);
            //WE riga
            counter = 0;
            // Wednesday starts a fresh string; Thursday is appended to it, so the two share one
            // printed line.
            strString = RingDllRes.dayWeBrief;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[2].Hour.ToString() + ":" + tmpStartTA[2].Minute.ToString() + "-" + tmpEndTA[2].Hour.ToString() + ":" + tmpEndTA[2].Minute.ToString();
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            //TH riga
            strString += RingDllRes.dayThBrief;
            counter = 0;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[3].Hour.ToString() + ":" + tmpStartTA[3].Minute.ToString() + "-" + tmpEndTA[3].Hour.ToString() + ":" + tmpEndTA[3].Minute.ToString();
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            // This single line carries both Wednesday and Thursday.
            stringPrintList.AddLast(strString);
            //FR riga
            counter = 0;
            // Friday starts a fresh string, and Saturday is appended to it before the pair is
            // added as one line.
            strString = RingDllRes.dayFriBrief;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[4].Hour.ToString() + ":" + tmpStartTA[4].Minute.ToString() + "-" + tmpEndTA[4].Hour.ToString() + ":" + tmpEndTA[4].Minute.ToString();
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            //SA riga
            strString += RingDllRes.daySaBrief;
            counter = 0;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[5].Hour.ToString() + ":" + tmpStartTA[5].Minute.ToString() + "-" + tmpEndTA[5].Hour.ToString() + ":" + tmpEndTA[5].Minute.ToString();
                    if (counter < 3) strString += "; ";
                    else strString += ", ";
                    counter++;
                }
                else
                {
                    if (counter <= 3)
                    {
                        strString += ", ";
                        break;
                    }
                }
            }
            stringPrintList.AddLast(strString);
            //SU riga
            strString = RingDllRes.daySuBrief;
            counter = 0;
            foreach (ScheduledTimeRanges timeRange in varTimeRange)
            {
                if (timeRange != null)
                {
                    DateTime[] tmpStartTA = timeRange.StartTimeArray;
                    DateTime[] tmpEndTA = timeRange.EndTimeArray;
                    strString += tmpStartTA[6].Hour.ToString() + ":" + tmpStartTA[6].Minute.ToString() + "-" + tmpEndTA[6].Hour.ToString() + ":" + tmpEndTA[6].Minute.ToString();
                    // counter starts at 0 and can only grow in the else branch, which needs
                    // counter to be at least 3. So here it stays 0, and every Sunday range is
                    // followed by "; ".
                    if (counter < 3) strString += "; ";
                    else counter++;
                }
                else
                {
                    // With counter held at 0, the first empty slot always ends the Sunday scan,
                    // and no separator is appended for it.
                    if (counter <= 3)
                        break;
                }
            }
            stringPrintList.AddLast(strString);
            // Empty line
            stringPrintList.AddLast("");
            // Anagrafica gruppi
            strString = RingManagerGUIRes.grpList;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Groups in any of the four cancelled states are skipped; every other group gets a
            // block closed by an empty line.
            foreach (RingManagerCore.Group group in phoneBook.GroupList)
            {
                if (group.GroupState == GroupState.CancelledFromNew || group.GroupState == GroupState.CancelledFromModified || group.GroupState == GroupState.CancelledFromUnmodified || group.GroupState == GroupState.CancelledPermanently) continue;
                // Nome gruppo
                strString = String.Format(RingManagerGUIRes.grpNameStr, group.GroupName);
                stringPrintList.AddLast(strString);
                //Stato gruppo
                if (group.Enabled == true) strString = RingManagerGUIRes.devEnabledAnon;
                else strString = RingManagerGUIRes.devDisabledAnon;
                // The group's Enabled flag chooses between the same two texts used earlier for the
                // anonymous access state.
                stringPrintList.AddLast(strString);
                strString = group.EnabledMonths[0] ? RingDllRes.January + ", " : "";
                if (group.EnabledMonths[1]) strString += RingDllRes.February + ", ";
                if (group.EnabledMonths[2]) strString += RingDllRes.March + ", ";
                if (group.EnabledMonths[3]) strString += RingDllRes.April + ", ";
                if (group.EnabledMonths[4]) strString += RingDllRes.May + ", ";
                if (group.EnabledMonths[5]) strString += RingDllRes.June + ", ";
                if (group.EnabledMonths[6]) strString += RingDllRes.July + ", ";
                if (group.EnabledMonths[7]) strString += RingDllRes.August + ", ";
                if (group.EnabledMonths[8]) strString += RingDllRes.September + ", ";
                if (group.EnabledMonths[9]) strString += RingDllRes.October + ", ";
                if (group.EnabledMonths[10]) strString += RingDllRes.November + ", ";
                if (group.EnabledMonths[11]) strString += RingDllRes.December + ", ";
                strString = strString.TrimEnd(',', ' ');
                stringPrintList.AddLast(RingManagerGUIRes.enabledMonths);
                stringPrintList.AddLast(strString);
                strString = RingDllRes.hourRanges;
                stringPrintList.AddLast(strString);
                // From here the group's ranges replace the anonymous access ones. They are laid
                // out exactly as above: Monday with Tuesday, Wednesday with Thursday, Friday with
                // Saturday, and Sunday alone.
                varTimeRange = group.TimeRanges;
                counter = 0;
                strString = RingDllRes.dayMoBrief;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[0].Hour.ToString() + ":" + tmpStartTA[0].Minute.ToString() + "-" + tmpEndTA[0].Hour.ToString() + ":" + tmpEndTA[0].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                counter = 0;
                strString += RingDllRes.dayTuBrief;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[1].Hour.ToString() + ":" + tmpStartTA[1].Minute.ToString() + "-" + tmpEndTA[1].Hour.ToString() + ":" + tmpEndTA[1].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                stringPrintList.AddLast(strString);
                counter = 0;
                strString = RingDllRes.dayWeBrief;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[2].Hour.ToString() + ":" + tmpStartTA[2].Minute.ToString() + "-" + tmpEndTA[2].Hour.ToString() + ":" + tmpEndTA[2].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                strString += RingDllRes.dayThBrief;
                counter = 0;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[3].Hour.ToString() + ":" + tmpStartTA[3].Minute.ToString() + "-" + tmpEndTA[3].Hour.ToString() + ":" + tmpEndTA[3].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                stringPrintList.AddLast(strString);
                counter = 0;
                strString = RingDllRes.dayFriBrief;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[4].Hour.ToString() + ":" + tmpStartTA[4].Minute.ToString() + "-" + tmpEndTA[4].Hour.ToString() + ":" + tmpEndTA[4].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                strString += RingDllRes.daySaBrief;
                counter = 0;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[5].Hour.ToString() + ":" + tmpStartTA[5].Minute.ToString() + "-" + tmpEndTA[5].Hour.ToString() + ":" + tmpEndTA[5].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else strString += ", ";
                        counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                        {
                            strString += ", ";
                            break;
                        }
                    }
                }
                stringPrintList.AddLast(strString);
                strString = RingDllRes.daySuBrief;
                counter = 0;
                foreach (ScheduledTimeRanges timeRange in varTimeRange)
                {
                    if (timeRange != null)
                    {
                        DateTime[] tmpStartTA = timeRange.StartTimeArray;
                        DateTime[] tmpEndTA = timeRange.EndTimeArray;
                        strString += tmpStartTA[6].Hour.ToString() + ":" + tmpStartTA[6].Minute.ToString() + "-" + tmpEndTA[6].Hour.ToString() + ":" + tmpEndTA[6].Minute.ToString();
                        if (counter < 3) strString += "; ";
                        else counter++;
                    }
                    else
                    {
                        if (counter <= 3)
                            break;
                    }
                }
                stringPrintList.AddLast(strString);
                // Data Scadenza
                strString = String.Format(RingManagerGUIRes.expDateStr, group.ExpirationDate.ToShortDateString());
                // The group block closes with its expiration date in short date format.
                stringPrintList.AddLast(strString);
                //  Empty line
                stringPrintList.AddLast("");
            }
            // Anagrafica degli utenti
            strString = RingManagerGUIRes.usrList;
            stringPrintList.AddLast(strString);
            //  Empty line
            stringPrintList.AddLast("");
            // Users in any of the four cancelled states are skipped, like cancelled groups. Each
            // remaining user prints name, phone, group, state and expiration date.
            foreach (User user in phoneBook.UserList)
            {
                if (user.UserState == UserState.CancelledFromNew || user.UserState == UserState.CancelledFromModified || user.UserState == UserState.CancelledFromUnmodified || user.UserState == UserState.CancelledPermanently) continue;
                // Nome e cognome utente
                strString = String.Format(RingManagerGUIRes.usrNameSurnameStr, user.Name, user.Surname);
                stringPrintList.AddLast(strString);
                // Numero utente
                strString = String.Format(RingManagerGUIRes.usrPhoneStr, user.Phone);
                stringPrintList.AddLast(strString);
                //Gruppo utente
                strString = String.Format(RingManagerGUIRes.usrGrpStr, user.Group);
                stringPrintList.AddLast(strString);
                // Stato utente
                if (user.Enabled == true) strString = RingManagerGUIRes.enabled;
                else strString = RingManagerGUIRes.disabled;
                stringPrintList.AddLast(strString);
                // Data Scadenza
                strString = String.Format(RingManagerGUIRes.expDateStr, user.ExpirationDate.ToShortDateString());
                stringPrintList.AddLast(strString);
                //  Empty line
                stringPrintList.AddLast("");
            }
            // End of list
            stringPrintList.AddLast("End of list");
            // The cursor is set back to the leading empty node. printDocument_PrintPage advances
            // itemList and never rewinds it, so this call must come before each print or preview
            // run.
            itemList = stringPrintList.First;
        }

        /// <summary>
        /// Handles one page of output. Lines are drawn starting from the node after itemList, until
        /// the remaining height is no more than one bold 16-point line or the next node is the
        /// sentinel. The devDataMemo title uses orange 16-point bold. The six section headings use
        /// grey 14-point bold, and every other line uses 10-point black. e.HasMorePages tells the
        /// print system whether to call again.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font font16b = new System.Drawing.Font("Arial", 16, FontStyle.Bold);
            System.Drawing.Font font14b = new System.Drawing.Font("Arial", 14, FontStyle.Bold);
            System.Drawing.Font font12b = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontNormal = new System.Drawing.Font("Arial", 10);
            // The line counters start at zero on every call, so each page begins at the top
            // margin.
            Single yPos = 0;
            int count = 0;
            int countH2 = 0;
            int countH1 = 0;
            string itemString = null;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            
            // verticalSpace is the height still free on this page. It starts at the margin box
            // height and is reduced after each drawn line.
            double verticalSpace = (double)e.MarginBounds.Height;
           
            // The space test comes first, and && short-circuits, so a full page does not read the
            // next node and itemString keeps the last drawn line. For example, with 30 units free
            // and a bold 16-point height of 26, one more line is drawn; with 24 units free the
            // page ends.
            while (verticalSpace > font16b.GetHeight(e.Graphics) && (itemString = itemList.Next.Value.ToString()) != "End of list"){
                if (itemString == RingManagerGUIRes.devDataMemo)
                {
                    // The line position is rebuilt from the three counters rather than kept as a
                    // running total. It equals the top margin plus the heights of every line
                    // already drawn on this page.
                    yPos = topMargin + (count * fontNormal.GetHeight(e.Graphics)) + (countH1 * font14b.GetHeight(e.Graphics)) + (countH2 * font16b.GetHeight(e.Graphics));
                    e.Graphics.DrawString(itemString, font16b,
                       System.Drawing.Brushes.Orange, leftMargin, yPos, new StringFormat());
                    countH2++;
                    verticalSpace -= font16b.GetHeight(e.Graphics);
                }
                else if (itemString == RingManagerGUIRes.clientData ||
                    itemString == RingManagerGUIRes.installationData ||
                    itemString == RingManagerGUIRes.programmingData ||
                    itemString == RingManagerGUIRes.anonimAccessData ||
                    itemString == RingManagerGUIRes.grpList ||
                    itemString == RingManagerGUIRes.usrList)
                {
                    yPos = topMargin + (count * fontNormal.GetHeight(e.Graphics)) + (countH1 * font14b.GetHeight(e.Graphics)) + (countH2 * font16b.GetHeight(e.Graphics));
                    e.Graphics.DrawString(itemString, font14b,
                       System.Drawing.Brushes.DarkGray, leftMargin, yPos, new StringFormat());
                    countH1++;
                    // Section headings are drawn in 14-point, but the free space is reduced by the
                    // 16-point height. So verticalSpace shrinks by more than yPos advances for
                    // these lines.
                    verticalSpace -= font16b.GetHeight(e.Graphics);
                }
                else
                {
                    yPos = topMargin + (count * fontNormal.GetHeight(e.Graphics)) + (countH1 * font14b.GetHeight(e.Graphics)) + (countH2 * font16b.GetHeight(e.Graphics));
                    e.Graphics.DrawString(itemString, fontNormal,
                       System.Drawing.Brushes.Black, leftMargin, yPos);
                    count++;
                    verticalSpace -= fontNormal.GetHeight(e.Graphics);
                }

                // The cursor advances only after a line is drawn, so the next page resumes at the
                // first line not yet printed.
                itemList = itemList.Next;
            }
            // Another page is requested only when the loop stopped for lack of space and the last
            // line read was not the sentinel. Reaching "End of list" ends the document.
            if (verticalSpace <= font16b.GetHeight(e.Graphics) && itemString != "End of list")
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // The fonts are created and disposed on every page call.
            font16b.Dispose();
            font14b.Dispose();
            font12b.Dispose();
            fontNormal.Dispose();

        }

        /// <summary>
        /// The dialog is given the form's pageSettings and printerSettings fields. These are the
        /// same fields that the preview handler later assigns to printDocument.
        /// </summary>
        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageSetupDialog.PageSettings = pageSettings;
            pageSetupDialog.PrinterSettings = printerSettings;
            pageSetupDialog.AllowOrientation = true; 
            pageSetupDialog.AllowMargins = true;
            pageSetupDialog.AllowPrinter = true;
            pageSetupDialog.AllowPaper = true;
            pageSetupDialog.ShowDialog();
        }

        /// <summary>
        /// The document name is the relative file name with its last five characters removed. For
        /// example, a 10-character name "abcde.wxyz" gives "abcde". A non-empty name shorter than
        /// five characters makes Substring throw.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (strRelativeRingFileName != "")
                strName = strRelativeRingFileName.Substring(0, strRelativeRingFileName.Length - 5);
            else
                strName = "";
            // The page and printer settings are attached before the preview opens, because the
            // preview renders the pages while it is shown.
            printPreviewDialog.Document = printDocument;
            printDocument.DefaultPageSettings = pageSettings;
            printDocument.PrinterSettings = printerSettings;
            printDocument.DocumentName = strName;

            // The report list must be rebuilt, and the cursor reset, before ShowDialog starts
            // calling printDocument_PrintPage.
            CreateListString();

            printPreviewDialog.ShowDialog();
        }

    #region Button events

        // check the modem connection
        private bool modemCheckAndConnect()
        {
            // When already connected, no question is asked and true is returned. The method
            // returns true only when a connection exists at the time it returns.
            if (bConnModemState == false)
            {
                // The user is asked whether to connect; answering No returns false without
                // touching the modem.
                DialogResult boxResult = MessageBox.Show(RingManagerGUIRes.modemConnQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (boxResult == DialogResult.Yes)
                {
                    // Proceed with the connection
                    ringSettings.Reload();
                    ((SerialModemController)modemController).PortName = modemSettings.SerialPort;
                    // tryConnect does not return until its modal progress form closes, so
                    // bConnModemState below reflects the finished attempt.
                    tryConnect();
                    if (bConnModemState)
                    {
                        // One reading fills the signal bar at once, before gsmSignalTimer is
                        // started.
                        ReadGsmSignalLevel();
                        gsmSignalTimer.Start();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else return true;
        }
   
        /// <summary>
        /// The delegate has the same signature as SetGsmSignalLevel, so ReadGsmSignalLevel can pass
        /// that method to Invoke.
        /// </summary>
        private delegate void SetGSMSignalLevelCallback(int ilevel);
    
        /// <summary>
        /// Maximum is set before Value so that levels up to 5 are accepted. The readings -1 and -2
        /// are shown as an empty bar. Any other value is assigned directly, so it must lie between
        /// 0 and 5, or the progress bar throws.
        /// </summary>
        private void SetGsmSignalLevel(int iLevel)
        {
            toolStripSignalLevel.Visible = true;
            tsslGsmSignal.Visible = true;
            tsslGsmSignal.Text = RingManagerGUIRes.signalLevel;
            toolStripSignalLevel.Maximum = 5;
            if(iLevel == -1 || iLevel == -2)
                toolStripSignalLevel.Value = 0;
            else
                toolStripSignalLevel.Value = iLevel;
        }
        protected void ReadGsmSignalLevel()
        {
            // The modem is queried on the calling thread, and only the bar update is moved to the
            // UI thread.
            int iLevel = ((SerialModemController)modemController).ReadGsmSignalQuality();

            // When called off the UI thread, Control.Invoke runs SetGsmSignalLevel there and waits
            // for it. The else branch repeats the same steps inline, so the two paths must be kept
            // in step.
            if (this.toolStripSignalLevel.ProgressBar.InvokeRequired)
            {
                SetGSMSignalLevelCallback d = new SetGSMSignalLevelCallback(SetGsmSignalLevel);
                this.Invoke(d, new object[] { iLevel });
            }
            else
            {
                toolStripSignalLevel.Visible = true;
                tsslGsmSignal.Visible = true;
                tsslGsmSignal.Text = RingManagerGUIRes.signalLevel;
                toolStripSignalLevel.Maximum = 5;
                if (iLevel == -1 || iLevel == -2)
                    toolStripSignalLevel.Value = 0;
                else
                    toolStripSignalLevel.Value = iLevel;
            }
        }

        // Event handles on what to do on the Modem Connect/Disconnect button
        private void ModemConnButton_Click(object sender, EventArgs e)
        {
            // Settings are reloaded and the controller's port name is set before either branch,
            // even when the click leads to a disconnection.
            ringSettings.Reload();
            ((SerialModemController)modemController).PortName = modemSettings.SerialPort;
            if (bConnModemState == false)
            {
                tryConnect();
                if (bConnModemState)
                {
                    ReadGsmSignalLevel();
                    gsmSignalTimer.Start();
                }
            }
            else
            {
                // Disconnecting always asks first. Only an answer other than No closes the
                // connection.
                DialogResult boxResult = MessageBox.Show(RingManagerGUIRes.modemDisconnQst, ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (boxResult == DialogResult.No)
                {
                    // No disconnection
                }
                else
                {
                    // Proceed with the disconnection
                    disconnectModem();
                    //Initialize GSM signal controls
                    toolStripSignalLevel.Visible = false;
                    // Hiding the signal controls and stopping gsmSignalTimer follow
                    // disconnectModem, so the bar disappears once the connection state has been
                    // reset.
                    tsslGsmSignal.Visible = false;

                    // stop the gsmSignalTimer
                    gsmSignalTimer.Stop();
                }
            }
        }

    #endregion

        // when the modem connection is down, use this function
        private void disconnectModem()
        {
            // Any exception from closing the port is written to the debug output and swallowed.
            // The state below is therefore always reset to disconnected, even when closing fails.
            try
            {
                ((SerialModemController)modemController).CloseConnection(modemSettings.Pin);
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc);
            }
   

            // The flag, the red status label, and the menu item's icon and text are reset
            // together, so the menu offers connecting again.
            bConnModemState = false;
            tSL_modemStatus.ForeColor = Color.Red;
            tSL_modemStatus.Text = RingManagerGUIRes.modemNotConnected;
            connectModemToolStripMenuItem.Image = global::RingManagerGUI.RingManagerGUIRes.cellphone_red_20;
            connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonConnettiModem;
        }


        // try to connect to the modem
        private void tryConnect()
        {
            // A new BackgroundWorker is created for each attempt. Both handlers are attached
            // before RunWorkerAsync, so the completion event cannot be missed.
            bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
            bgWorkerSerial.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerSerial_Connect);
            bgWorkerSerial.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerSerial_Completed);

            // The progress maximum is the number of serial ports currently reported plus one. For
            // example, three ports give a maximum of 4.
            progress = new FormProgress(RingManagerGUIRes.modemConnecting, System.IO.Ports.SerialPort.GetPortNames().Length + 1, FormProgress.ProgressActionType.SearchModem, true);

            progress.CancelOperation += new FormProgress.OnCancelOperation(cancelAndContinue);
            // The worker is started before the modal ShowDialog call, which blocks here until the
            // progress form is closed after the worker completes or the user cancels.
            bgWorkerSerial.RunWorkerAsync();
            progress.ShowDialog();
            // After a cancel, disconnectModem resets the connection, flag and status bar.
            if (actionCanceled == true)
            {
                disconnectModem();
            }
            // On success the status label shows the connected serial port, and the menu item
            // switches to its disconnect icon and text.
            if (bConnModemState)
            {
                tSL_modemStatus.ForeColor = Color.Black;
                tSL_modemStatus.Text = RingManagerGUIRes.modemConnected + ": " + modemSettings.SerialPort;
                connectModemToolStripMenuItem.Image = global::RingManagerGUI.RingManagerGUIRes.cellphone_disconnected_30;
                connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonDisconnettiModem;
            }
            else
            {
                // On failure, the data received from the controller is written to the debug
                // output.
                Debug.WriteLine(((SerialModemController)modemController).ReceivedData);
            }

            // The title is redrawn with a trailing "*" only when the ring file has unsaved changes
            // and has a name.
            if ((bRingFileModified == true) && (this.strRelativeRingFileName != ""))
                this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " +
                                    ProductLabel.company + " - " + strRelativeRingFileName + "*";
        }


        #region Background functions

        /// <summary>
        /// Runs when the worker finishes and tells the progress form the action is complete, which
        /// lets tryConnect continue after its ShowDialog call.
        /// </summary>
        private void bgWorkerSerial_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progress.ActionCompleted();
        }


        #endregion


        /// <summary>
        /// Unlike the title update at the end of tryConnect, this always adds the "*" marker
        /// without checking bRingFileModified.
        /// </summary>
        private void changeTitleForm()
        {
            this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " +
                                ProductLabel.company + " - " + strRelativeRingFileName + "*";
        }
    }
}
