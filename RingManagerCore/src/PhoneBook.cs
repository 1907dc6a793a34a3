using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace RingManagerCore
{
  public class PhoneBook
  {
    public class UserArgumentException : System.Exception
    {
      public UserArgumentException()
        : base()
      {
      }

      public UserArgumentException(string message)
        : base(message)
      {
      }
    }

    public class GroupArgumentException : System.Exception
    {
      public GroupArgumentException()
        : base()
      {
      }

      public GroupArgumentException(string message)
        : base(message)
      {
      }
    }

    private static DateTime maxExpirationDate = new DateTime(2099,12,31,23,59,59);
    private static DateTime minExpirationDate = new DateTime(2000,1,1,0,0,0);

    private static string defaultGroupName = "default";
    private static int maxGroupNameLength = 20;
    private static int maxUserNumberInPhonebook = 2000;
    private static int maxGroupNumberInPhonebook = 50;

    private LinkedList<User> userList;
    private LinkedList<Group> groupList;
    private Group defaultGroup;
    private Regex regPhoneNumber;
    
    #region Constructor

    public PhoneBook()
    {
      userList = new LinkedList<User>();
      groupList = new LinkedList<Group>();
      //I'll assume it is a new phonebook, so I'll add the default group (it cannot be removed)
      defaultGroup = new Group(defaultGroupName);
      groupList.AddLast(defaultGroup);
      regPhoneNumber = new Regex(@"^\+\d*$");
    }
    #endregion

    #region User management
    /// <summary>
    /// Adds a user to the user list, marking it as having to be added to the phonebook
    /// </summary>
    /// <param name="user">the user to add; check for User's class invariants</param>

    public void AddUser(User user)
    {
      // Forcing New before ImportUser means a cancelled entry with the same key gets its cancelled
      // state copied in and is then re-added as Modified.
      user.UserState = UserState.New;
      ImportUser(user);
    }

    /// <summary>
    /// Imports a user in the phonebook. If the user has already a state
    /// set to CancelledFromNew, CancelledFromUnmodified or 
    /// CancelledFromModified, it will preserve this state. Otherwise
    /// it will assume it is a normal State and put its state to Modified
    /// </summary>
    /// <param name="user">the user to add; check for User's class invariants</param>
    public void ImportUser(User user)
    {
      bool foundSameUser = false;
      
      foreach (User extUser in userList)
      {
        // Users match by CompareTo. The ModifyUser summary says this is the phone number. After
        // the break, extUser has been removed only when it was cancelled.
        if (user.CompareTo(extUser) == 0) 
        {
          foundSameUser = true;
          //delete the extUser from the phonebook since the one passed as parameter must be used. All members are identical
          // except the user state. The user state must be chosen in a way that resembles the true state of the user
          if(extUser.UserState == UserState.CancelledFromModified 
             || extUser.UserState == UserState.CancelledFromNew 
             || extUser.UserState == UserState.CancelledFromUnmodified)
          {
            user.UserState = extUser.UserState;
            userList.Remove(extUser);
          }
          break;
        }
      }

      // An unknown group still inserts the user, moved to the default group, before throwing.
      // Callers that catch GroupArgumentException will find the user in the list.
      if (!foundSameUser) //a matching user is not present in phonebook and can be inserted
      {
        bool foundTheGroup=false;
        foundTheGroup = isGroupPresent(user.Group);
        if (!foundTheGroup)
        {
          user.Group = defaultGroupName;
          userList.AddLast(user);
          throw new GroupArgumentException("The group name specified for the user was not present; it has been put to the default value for the group name");
        }
        else 
        {
          userList.AddLast(user);
        }
      }
      else
      {
        //a matching user instead is present, and cannot be added
        if(user.UserState == UserState.CancelledFromModified 
           || user.UserState == UserState.CancelledFromNew 
           || user.UserState == UserState.CancelledFromUnmodified)
        {
          //means that I can't insert a cancelled state and indicate this as a modified state in the phonebook
          user.UserState = UserState.Modified;
          userList.AddLast(user);
        }
        else throw new UserArgumentException("AddUser failed because the user was already present");
      }      
    }


    /// <summary>
    /// Marks a user of the linked list as cancelled, according to its current state.
    /// This way the operation is symmetric to the one performed by AddUser
    /// </summary>
    /// <param name="user">user to remove</param>
    public void RemoveUser(User user)
    {
      bool bok = false;

      foreach (User extUser in userList)
      {
        if (user.CompareTo(extUser) == 0)
        {
          // States outside New, Unmodified and Modified, such as a cancelled or
          // CancelledPermanently user, are left as they are. The call still reports success.
          switch(extUser.UserState)
          {
            case UserState.New:
              extUser.UserState = UserState.CancelledFromNew;
              break;
            case UserState.Unmodified:
						  extUser.UserState = UserState.CancelledFromUnmodified;
              break;
            case UserState.Modified:
              extUser.UserState = UserState.CancelledFromModified;
              break;
            //the other states are not foreseen and so no changes take place
          }
          bok = true;
          break;
        }
      }

      if (!bok)
        throw new UserArgumentException("RemoveUser failed because the user was not present in the phonebook");
    }

    /// <summary>
    /// Modify the data of a user with a given phone number. The comparison is based only
    /// on phone number. If the state of modified regards just the modem data, use ModifyUserModemData instead
    /// </summary>
    /// <param name="user">the user to modify; check User class for invariants</param>
    public void ModifyUser(User user)
    {
      bool bok = false;
      
      foreach (User extUser in userList)
      {
        if (user.CompareTo(extUser) == 0) 
        {
          // Only group, enabled and expiration date count as device data. A change to name,
          // surname or notes alone copies the values without changing the state.
          if( extUser.Group!=user.Group || 
              extUser.Enabled != user.Enabled ||
              extUser.ExpirationDate!=user.ExpirationDate)
          {
            //if the change regards the modem state, and the user was new, it must remain in the new state
            if(extUser.UserState != UserState.New) 
              extUser.UserState = UserState.Modified;         
          }
          extUser.Group = user.Group;
          extUser.Name = user.Name;
          extUser.Notes = user.Notes;
          extUser.Surname = user.Surname;
          extUser.ExpirationDate = user.ExpirationDate;
          extUser.Enabled = user.Enabled;
          bok = true;
          break;
        }
      }
      if(!bok)
        throw new UserArgumentException("ModifyUser failed because the user was not present in the phonebook");
    }

    /// <summary>
    /// Modifies user fields concerning the modem only.
    /// It's necessary because changing the modem fields as above
    /// causes the state to be changed in modified. When user
    /// changes are uploaded successfully to the ring, normally
    /// the state is changed to unmodified. But if the modem data,
    /// like phone number, group assignment, expiration date and so
    /// on are changed, THIS FUNCTION MUST BE CALLED WITH AN OPPORTUNE STATE
    /// </summary>
    /// <param name="user">the user to change</param>
    /// <param name="state">the state argument is NOT checked, becuase it's up 
    /// to the class user to decide what to do. If NOT sure then use Modified</param>
    public void ModifyUserModemData(User user, UserState state)
    {
      bool bok = false;
      foreach (User extUser in userList)
      {
        if (user.CompareTo(extUser) == 0) 
        {
          extUser.Group = user.Group;
          extUser.ExpirationDate = user.ExpirationDate;
          extUser.Enabled = user.Enabled;
          // The state is applied as given, with no check, even to cancelled users.
          extUser.UserState = state;
          bok = true;
          break;
        }
      }
      if(!bok)
        throw new UserArgumentException("ModifyUser failed because the user was not present in the phonebook");
    }

    /// <summary>
    /// Gets a user with a given phone number
    /// </summary>
    /// <param name="strPhone">the phone number of the user</param>
    /// <returns>null if the user was not present in the phone book or
    /// a reference to such a user</returns>
    public User getUserByPhone(String strPhone)
    {
      foreach(User user in userList) 
      {
        // Matching is exact and case-sensitive, unlike the group lookups.
        if(user.Phone==strPhone) return user;
      }
      return null;
    }

    public LinkedList<User> getUserByGroup(String strGroupName)
    {
      LinkedList<User> list = new LinkedList<User>();
      foreach(User user in userList)
      {
        if( user.Group.ToLower() == strGroupName.ToLower()) 
          list.AddLast(user);
      }
      return list;
    }

    public LinkedList<User> getUserBySurname(String strSurname)
    {
      LinkedList<User> list = new LinkedList<User>();
      foreach(User user in userList)
      {
        if( user.Surname.ToLower() == strSurname.ToLower()) 
          list.AddLast(user);
      }
      return list;
    }

    public LinkedList<User> getUserBySurname(String strSurname, String strName)
    {
      LinkedList<User> list = new LinkedList<User>();
      foreach (User user in userList)
      {
        if (user.Surname.ToLower() == strSurname.ToLower()
            && user.Name.ToLower() == strName.ToLower()
            )
          list.AddLast(user);
      }
      return list;
    }

    public User ModifyUserPhone(String strOldPhoneNb, String strNewPhoneNb)
    {
      foreach (User user in userList)
      {
        // Any existing user with the new number blocks the change, including cancelled or
        // permanently cancelled entries.
        if (user.Phone == strNewPhoneNb)
          throw new UserArgumentException("ModifyUserPhone failed because the new phone number was already assigned to another user in the phonebook");
      }

      foreach (User user in userList)
      {
        if (user.Phone == strOldPhoneNb)
        {
          //state change from a modify to a remove and an add
          user.UserState = UserState.CancelledPermanently;
          User newUser = new User(strNewPhoneNb, user.Group, user.Name, user.Surname, user.Notes, UserState.New,
                                  user.ExpirationDate, user.Enabled);
          userList.AddLast(newUser);
          return newUser;
        }
      }
      // Returns null when the old number is not found.
      return null;
    }

    /// <summary>
    /// Restores a user after a process that cancelled it
    /// </summary>
    /// <param name="user">the user to restore</param>
    public void RestoreUser(User user)
    {
      switch (user.UserState)
      {
        case UserState.CancelledFromNew:
          user.UserState = UserState.New;
          break;
        case UserState.CancelledFromUnmodified:
          user.UserState = UserState.Unmodified;
          break;
        case UserState.CancelledFromModified:
          user.UserState = UserState.Modified;
          break;
        default:
          throw new UserArgumentException("RestoreUser can be applied only to cancelled users");
      }
    }
    #endregion
    #region Group management
    /// <summary>
    /// After a group is cancelled, this function allows to restore the
    /// state to the previous one. If any changes have take place, the state is
    /// raised of one level
    /// </summary>
    /// <param name="group">the group to restore</param>
    public void RestoreGroup(Group group)
    {
      switch (group.GroupState)
      {
        case GroupState.CancelledFromNew:
          group.GroupState = GroupState.New;
          break;
        case GroupState.CancelledFromUnmodified:
          group.GroupState = GroupState.Unmodified;
          break;
        case GroupState.CancelledFromModified:
          group.GroupState = GroupState.Modified;
          break;
        default:
          // Throws UserArgumentException, not GroupArgumentException, for a non-cancelled group.
          throw new UserArgumentException("RestoreGroup can be applied only to cancelled group");
      }
    }
 
    /// <summary>
    /// Adds a group to the group list only if it does not exists in the phonebook
    /// </summary>
    /// <param name="group">the group to add; check for Group's class invariants</param>
    public void AddGroup(Group group)
    {
      group.GroupState = GroupState.New;
      ImportGroup(group);
    }

    public void ImportGroup(Group group)
    {     
      bool bok = false;
      
      foreach (Group extGroup in groupList)
      {
        // Mirrors ImportUser: a cancelled existing group is replaced by the incoming one, which
        // takes over its cancelled state.
        if (group.CompareTo(extGroup) == 0) 
        {
          bok = true;

          //delete the extUser from the phonebook since the one passed as parameter must be used. All members are identical
          // except the user state. The user state must be chosen in a way that resembles the true state of the user
          if(extGroup.GroupState == GroupState.CancelledFromModified 
             || extGroup.GroupState == GroupState.CancelledFromNew 
             || extGroup.GroupState == GroupState.CancelledFromUnmodified)
          {
            group.GroupState = extGroup.GroupState;
            groupList.Remove(extGroup);
          }
          break;
        }
      }
      //group not present in phonebook
      if (!bok) groupList.AddLast(group); 
      else
      {
        //the group is present in phonebook, and the new and extGroup could not be
        //equivalent (see the if above)
        //the new one can be only set as modified. Must be checked that it is not set as new
        // otherwise it would be inserted twice in the phonebook
        if(group.GroupState == GroupState.CancelledFromModified 
           || group.GroupState == GroupState.CancelledFromNew 
           || group.GroupState == GroupState.CancelledFromUnmodified)
        {
          //means that I can't insert a cancelled state and indicate this as a modified state in the phonebook
          group.GroupState = GroupState.Modified;
          groupList.AddLast(group);
        }
        else throw new GroupArgumentException("AddGroup failed because the group to be added was already present in the phonebook");
      }         
    }
        
    /// <summary>
    /// Marks a group of the group list as cancelled and put
    /// all users belonging to it to the default group.
    /// The default group cannot be removed; an ArgumentException is raised in that case
    /// </summary>
    /// <param name="group">the group to be removed; check the Group class invariants</param>
    public void RemoveGroup(Group group)
    {
      bool bOk = false;
      string strGroupName = group.GroupName;

      //the default group cannot be removed
      if (strGroupName.ToLower() != defaultGroup.GroupName.ToLower())
      {

        foreach (Group g in groupList)
        {
          if (group.CompareTo(g) == 0)
          {
            // Cancelled or permanently cancelled groups keep their state but still count as found,
            // and their users are still moved to the default group.
            switch (g.GroupState)
            {
              case GroupState.New:
                g.GroupState = GroupState.CancelledFromNew;
                break;
              case GroupState.Unmodified:
                g.GroupState = GroupState.CancelledFromUnmodified;
                break;
              case GroupState.Modified:
                g.GroupState = GroupState.CancelledFromModified;
                break;
            }
            bOk = true;

            //set all users belonging to the removed group to the default group
            foreach (User u in userList)
            {
              if (u.Group.ToLower() == strGroupName.ToLower())
              {
                u.Group = defaultGroup.GroupName;
                // Users moved to the default group change state as follows. Unmodified or Modified
                // users become Modified. New users stay New. Users cancelled from Modified or
                // Unmodified become CancelledFromModified, because their group on the device has
                // changed. CancelledFromNew and CancelledPermanently are left as they are.
                if(u.UserState!=UserState.New   
                   && u.UserState!=UserState.CancelledFromNew   
                   && u.UserState!=UserState.CancelledFromModified   
                   && u.UserState!=UserState.CancelledFromUnmodified
                   && u.UserState!=UserState.CancelledPermanently )
                  u.UserState = UserState.Modified;
                else if(u.UserState==UserState.CancelledFromModified   
                        || u.UserState==UserState.CancelledFromUnmodified)
                  u.UserState = UserState.CancelledFromModified;
              }
            }
            break;
          }
        }
        if (!bOk)
          throw new GroupArgumentException("RemoveGroup failed because the group to be removed was not present in the phonebook");
      }
      else throw new ArgumentException("RemoveGroup failed because the default group cannot be removed from the group list");
    }

    /// <summary>
    /// Modify the content of a group already present in the phonebook. If the group name
    /// passed is not present, an exception will be raised, and it must be handled as above
    /// </summary>
    /// <param name="group">the group to be modified
    /// GroupName is the key for group search. No funzions for renaming groups was
    /// currently implemented for the Ring (obsolete), so the following instructions hold:
    /// To rename a group (i.e. change the key of the group):
    /// 1) Create a new group with the new name (Calling AddGroup(Group))
    /// 2) Move the users belonging to the old group in the new one (Calling Modify User on each user)
    /// 3) Remove the old group (call RemoveGroup(Group))
    /// This is all taken care of by RenameGroup function, so the best option is to likely to use that
    /// Every other attribute is set according to the new group
    /// </param>
    public void ModifyGroup(Group group)
    {
      bool bOk = false;

      foreach (Group g in groupList)
      {
        if (group.CompareTo(g) == 0)
        {
          //this ensures that if a group was new, it stays new. Due to a failed completion
          //for instance, SO when the addition is retried it is not added twice
          if (g.GroupState != GroupState.New) g.GroupState = GroupState.Modified;
          g.Enabled = group.Enabled;

          // Copies the month values into g's existing array, so later edits to the caller's group
          // do not affect g. This assumes both arrays have the same length, 12 in this file.
          group.EnabledMonths.CopyTo(g.EnabledMonths, 0);
          g.ExpirationDate = group.ExpirationDate;
          g.PinGate = group.PinGate;

          DateTime[] intervalStartNew, intervalStopNew;
          // Four schedule slots are copied. Each slot holds seven day entries, or null when it has
          // no schedule, and a copy is made so g never shares arrays with the argument.
          for (int i = 0; i < 4; i++ )
          {
            group.get_scheduled_time(i ,out intervalStartNew, out intervalStopNew);
            DateTime[] intervalStart;
            DateTime[] intervalStop;
            if (intervalStartNew == null || intervalStopNew==null)
            {
              intervalStart = null;
              intervalStop = null;
            }
            else
            {
              intervalStart = new DateTime[7];
              intervalStop = new DateTime[7];
              intervalStartNew.CopyTo(intervalStart, 0);
              intervalStopNew.CopyTo(intervalStop, 0);
            }
            g.set_scheduled_time(i, intervalStart, intervalStop);
          }
          bOk = true;
          break;
        }
      }
      if (!bOk)
        throw new GroupArgumentException("ModifyGroup failed because the group was not present in the phonebook");
    }

    /// <summary>
    /// Gets the group reference corresponding to a given group name
    /// The comparison is not case sensitive
    /// </summary>
    /// <param name="strName">the name of the group</param>
    /// <returns>a reference to the Group in the list if present and null otherwise</returns>
    public Group getGroup(string strName)
    {
      //Since I don't compare the two groups via CompareTo function, as the uniqueness holds
      //by the user, a specific loop is required
      foreach (Group g in groupList)
      {
        // Ignores case, unlike CompareTo-based lookups. A null name throws.
        if (g.GroupName.ToLower() == strName.ToLower())
          return g;
      }

      return null;
    }


    /// <summary>
    /// Change the name of a group.
    /// All users belonging to the old group name will be assigned to the new one
    /// </summary>
    /// <param name="strOldGroupName">the old name</param>
    /// <param name="strNewGroupName">the new name</param>
    /// <returns>the reference to the new Group object handling the renamed group</returns>
    public Group RenameGroup(string strOldGroupName, string strNewGroupName)
    {
      foreach (Group g in groupList)
      {
        // Only the first group whose name matches, ignoring case, is renamed. The old object stays
        // in the list as CancelledPermanently.
        if (g.GroupName.ToLower() == strOldGroupName.ToLower())
        {
          g.GroupState = GroupState.CancelledPermanently;
          DateTime[] intervalStart, intervalStop;
          g.get_scheduled_time(out intervalStart, out intervalStop);
          //the planning, expiration date, pinning, active and enabled months
          //are maintained equal to the ones for the old group
          Group newGroup = new Group(strNewGroupName, g.ExpirationDate, intervalStart, intervalStop,
                                     g.EnabledMonths, g.PinGate, g.Enabled);
          groupList.AddLast(newGroup);

          //Move all users previously belonging to the deleted group, to the new group
          foreach (User user in userList)
          {
            if (user.Group.ToLower() == strOldGroupName.ToLower())
            {
              // Their group on the device changes, so unmodified users become Modified.
              user.Group = strNewGroupName;
              if (user.UserState == UserState.Unmodified)
                user.UserState = UserState.Modified;
            }
          }

          return newGroup;
        }
      }
      // Returns null when no group has the old name. In that case nothing changes.
      return null;
    }

    /// <summary>
    /// Calculates the number of users belonging to a group
    /// </summary>
    /// <param name="strGroupName">group name</param>
    /// <returns>the number of users in the group</returns>
    public int get_UserNumberPerGroup(string strGroupName)
    {
      int number = 0;
      foreach (User user in userList)
      {
        if (user.Group.ToLower() == strGroupName.ToLower())
        {
          number++;
        }
      }
      return number;
    }

    /// <summary>
    /// Checks if a group name is present in the phone book
    /// </summary>
    /// <param name="strGroupName">group name</param>
    /// <returns>true if the group is present, false otherwise</returns>
    public bool isGroupPresent(string strGroupName)
    {
      foreach (Group g in groupList)
        if (g.GroupName.ToLower() == strGroupName.ToLower())
          return true;
      return false;
    }
    #endregion
    #region Overloaded & Attribute accessor methods
    
    /// <summary>
    /// checks if the user is present
    /// </summary>
    /// <param name="strPhone">phone number of the user</param>
    /// <returns>true if the user is present, false otherwise</returns>
    public bool isUserPresent(string strPhone)
    {
      foreach(User user in userList) 
        if(user.Phone == strPhone) return true;
      return false;
    }
    #endregion

    #region Import/Export from/to CSV file

    /// <summary>
    /// Merges a phonebook passed as input param with this one.
    /// The advanced functionality is that resolveConflict is used in the following manner
    ///   Consider the case of a user with the same phone number
    ///   
    ///     consider Phonebook 1 has a certain user New or Modified
    ///     i) if Phonebook 2 does not have the user, and resolveConflict is true the state is changed to New else stays New
    ///     or
    ///     ii) if Phonebook 2 has the user set to New or Modified and resolveConflict
    ///     is set to true, the state is put to New or Modified. Obviously if resolveConflict is set to 
    ///     false, the copying procedure preserves the state is the order of previous phonebook
    /// 
    /// </summary>
    /// <param name="extPhoneBook">the phonebook to merge</param>
    /// <param name="resolveConflict">this enables the use of resolveConflict as above. 
    /// It is usually set to true when a real merge is due to take place, and set to false
    /// when the phonebook is replacing the old one. See uploadManager to see the usage</param>
    public void MergePhoneBook(PhoneBook extPhoneBook, bool resolveConflict)
    {
      // listGroupsToDelete and listUsersToRemove are filled but never processed. Only the
      // cancelled lists lead to deletions.
      LinkedList<Group> listGroupsToDelete = new LinkedList<Group>();
      LinkedList<Group> listGroupsCancelled = new LinkedList<Group>();
      LinkedList<User> listUsersToRemove = new LinkedList<User>();
      LinkedList<User> listUsersCancelled = new LinkedList<User>();

      // Group states are reconciled against the device copy as follows. New groups that also exist
      // on the device become Unmodified when equivalent, and Modified on conflict if
      // resolveConflict is set. Modified groups missing from the device become New if
      // resolveConflict is set. Unmodified groups missing from the device are dropped, and those
      // that differ take the device's values.
      foreach (Group grp in groupList)
      {
        // The lookup is by name, ignoring case, while the later deletion uses CompareTo.
        Group tmpGrp = extPhoneBook.getGroup(grp.GroupName);
        switch (grp.GroupState)
        {
          case GroupState.New:
          if (tmpGrp != null)
          {
            if (grp.IsEquivalent(tmpGrp))
            {
              //the group is already present and equivalent
              grp.GroupState = GroupState.Unmodified;
            }
            else
            {
              listGroupsToDelete.AddLast(grp);
              if (resolveConflict)
              {
                //the group is present but not equivalent so the group must be deleted and added again
                grp.GroupState = GroupState.Modified;
              }
            }
          }
          break;

          case GroupState.Modified:
          if (tmpGrp == null)
          {
            listGroupsToDelete.AddLast(grp);
            if (resolveConflict)
            {
              grp.GroupState = GroupState.New;
            }
          }
          else
          {
            if (grp.IsEquivalent(tmpGrp)) grp.GroupState = GroupState.Unmodified;
          }
          break;

          case GroupState.CancelledFromNew:
          case GroupState.CancelledFromModified:
          case GroupState.CancelledFromUnmodified:
          case GroupState.CancelledPermanently:
          if (tmpGrp == null)
          {
            listGroupsCancelled.AddLast(grp);
          }
          break;

          case GroupState.Unmodified:
          if (tmpGrp == null)
          {
            listGroupsCancelled.AddLast(grp);
          }
          else
          {
            if (!grp.IsEquivalent(tmpGrp))
            {
              // This assigns the device group's EnabledMonths array itself, so both groups share
              // it afterwards. The schedule arrays may also be shared, depending on how Group
              // stores them.
              grp.EnabledMonths = tmpGrp.EnabledMonths;
              grp.ExpirationDate = tmpGrp.ExpirationDate;
              grp.Enabled = tmpGrp.Enabled;
              grp.PinGate = tmpGrp.PinGate;
              DateTime[] intervalStart, intervalStop;
              tmpGrp.get_scheduled_time(out intervalStart, out intervalStop);
              grp.set_scheduled_time(intervalStart, intervalStop);
            }
          }
          break;

          default:
          throw new NotImplementedException("The case " + grp.GroupState + " is not handled by MergePhoneBook");
        }
      }


      //because I cannot iterate on a list and then eventually calling remove
      foreach (Group grp in listGroupsCancelled)
      {
        deleteGroup(grp);
      }
      // Device groups that are not known locally are adopted as Unmodified. The same object is put
      // in both phonebooks, so their states are now linked.
      foreach (Group grp in extPhoneBook.groupList)
      {
        if (!isGroupPresent(grp.GroupName))
        {
          grp.GroupState = GroupState.Unmodified;
          groupList.AddLast(grp);
        }
      }

      listUsersToRemove = new LinkedList<User>();
      listUsersCancelled = new LinkedList<User>();
      //the list for users is the normal linked list
      foreach (User usr in userList)
      {
        User tmpUsr = extPhoneBook.getUserByPhone(usr.Phone);
        switch (usr.UserState)
        {
          case UserState.New:
          if (tmpUsr != null)
          {
            if (usr.IsEquivalent(tmpUsr))
            {
              //the user is already present and equivalent
              usr.UserState = UserState.Unmodified;
            }
            else
            {
              listUsersToRemove.AddLast(usr);
              if (resolveConflict)
              {
                //the user is present but not equivalent so the user must be deleted and added again
                usr.UserState = UserState.Modified;
              }
            }
          }
          break;

          case UserState.Modified:
          if (tmpUsr == null)
          {
            listUsersToRemove.AddLast(usr);
            if (resolveConflict)
            {
              //the user is not present so it does not make sense to modify, set it to new
              usr.UserState = UserState.New;
            }
          }
          else
          {
            if (usr.IsEquivalent(tmpUsr)) usr.UserState = UserState.Unmodified;
          }
          break;

          case UserState.CancelledFromNew:
          case UserState.CancelledFromModified:
          case UserState.CancelledFromUnmodified:
          case UserState.CancelledPermanently:
          if (tmpUsr == null)
          {
            listUsersCancelled.AddLast(usr);
          }
          break;

          case UserState.Unmodified:
          if (tmpUsr == null)
          {
            listUsersCancelled.AddLast(usr);
          }
          else
          {
              if (!usr.IsEquivalent(tmpUsr))
              {
                  usr.Group = tmpUsr.Group;
                  usr.ExpirationDate = tmpUsr.ExpirationDate;
                  usr.Enabled = tmpUsr.Enabled;
              }
          }
          break;

          default:
          throw new NotImplementedException("The case " + usr.UserState + " is not handled by MergePhoneBook");
        }
      }

      //remove the users cancelled from phonebook
      foreach (User usr in listUsersCancelled)
      {
        deleteUser(usr);
      }
      //adding the new users
      foreach (User usr in extPhoneBook.UserList)
      {
        if (!isUserPresent(usr.Phone))
        {
          usr.UserState = UserState.Unmodified;
          userList.AddLast(usr);
        }
      }
    }

    /// <summary>
    /// Cleans up phonebook states from new, modified and cancelled to unmodified
    /// </summary>
    public void CleanStates()
    {
      LinkedList<User> listUsersCancelled = new LinkedList<User>();
      LinkedList<Group> listGroupsCancelled = new LinkedList<Group>();

      // Used once an upload has been applied. New and Modified become Unmodified, and cancelled
      // entries, CancelledPermanently ones too, are removed.
      foreach (User usr in userList)
      {
        switch (usr.UserState)
        {
          case UserState.Modified:
          case UserState.New:
          usr.UserState = UserState.Unmodified;
          break;

          case UserState.Unmodified:
          break;

          case UserState.CancelledFromNew:
          case UserState.CancelledFromModified:
          case UserState.CancelledFromUnmodified:
          case UserState.CancelledPermanently:
          listUsersCancelled.AddLast(usr);
          break;

          default:
          throw new NotImplementedException("CleanStates does not support the UserState " + usr.UserState);
        }
      }

      foreach (User usr in listUsersCancelled)
      {
        deleteUser(usr);
      }

      foreach (Group grp in groupList)
      {
        // note that states like new or modified may mean that a group creation did not get far on the ring side
        //Again note that no functionalities are provided to rename groups, to move users from some group to another and
        //to delete non-empty groups
        switch (grp.GroupState)
        {
          case GroupState.Modified:
          case GroupState.New:
          grp.GroupState = GroupState.Unmodified;
          break;

          case GroupState.Unmodified:
          break;

          case GroupState.CancelledFromNew:
          case GroupState.CancelledFromModified:
          case GroupState.CancelledFromUnmodified:
          case GroupState.CancelledPermanently:
          listGroupsCancelled.AddLast(grp);
          break;

          default:
          throw new NotImplementedException("CleanStates does not support the GroupState " + grp.GroupState);
        }
      }

      foreach (Group grp in listGroupsCancelled)
      {
        deleteGroup(grp);
      }

    }

    public event OnNewGroupsCreatedFromImport newGroupCreated;
    public class NewGroupCreatedEventArgs : EventArgs
    {
        private string strGroupName;

        public string NewGroupsName
        {
            get { return strGroupName; }
            set { strGroupName = value; }
        }
        
        public NewGroupCreatedEventArgs()
        {
        
        }
    }
    public delegate void OnNewGroupsCreatedFromImport(object sender, NewGroupCreatedEventArgs e);

    /// <summary>
    /// Reads the "Utenti$" sheet. Columns are used by position: 0 name, 1 surname, 2 phone, 3
    /// group, 4 expiration date. Column names are ignored.
    /// </summary>
    public void ImportFromExcelFile(string fileName)
    {
      DataTable excelData = new DataTable();
      string newGroups = "";

      // Create connection with Excel workbook where 
      // the first row contains the fields names
      OleDbConnectionStringBuilder cnnBuilder = new OleDbConnectionStringBuilder();
      cnnBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
      cnnBuilder.DataSource = fileName ?? "";
      cnnBuilder["Extended Properties"] = "Excel 8.0";
      OleDbConnection myConnection = new OleDbConnection(cnnBuilder.ConnectionString);

      string strTab = "Utenti$";
      string strQuerry = string.Format("SELECT * FROM `{0}`", strTab);

      // Execute the SQL statement against the Excel Workbook
      try
      {
        OleDbDataAdapter adapter = new OleDbDataAdapter(strQuerry, myConnection);
        // If the read fails, the error box is shown and the method goes on with an empty table.
        // Nothing is imported and no event is raised.
        adapter.Fill(excelData);
      }
      catch (Exception e)
      {
        MessageBox.Show(RingDllRes.mbImportFileErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Debug.WriteLine(e);
      }

      foreach (DataRow row in excelData.Rows)
      {
        // Dashes and spaces are removed. The number must then be "+" followed only by digits, as
        // in "+39 333-1" becoming "+393331". Other rows are skipped.
        string userPhone = row[2].ToString().Replace("-", "").Replace(" ", "");

        if (string.IsNullOrEmpty(userPhone)) continue;

        if (!regPhoneNumber.IsMatch(userPhone)) continue;
        
        string Name = row[0].ToString();
        string Surname = row[1].ToString();

        string GrpName = row[3].ToString();
        DateTime expirationDate;
        try
        {
          // A cell that is not already a DateTime, including an empty cell, falls back to
          // maxExpirationDate.
          expirationDate = (DateTime)row[4];
        }
        catch
        {
          expirationDate = maxExpirationDate;
        }
        if (!isGroupPresent(GrpName))
        {
          // AddGroup marks the group New. A blank group name creates a group named "". Only the
          // groups created here are reported.
          AddGroup(new Group(GrpName));
          newGroups += GrpName + " ";
        }
        User usr = getUserByPhone(userPhone);
        if (usr == null)
        {
          usr = new User(userPhone, GrpName, Name, Surname, "", UserState.New, expirationDate, true);
          AddUser(usr);
        }
        else
        {
          // An existing user is updated in place; a change of its device data marks an unmodified
          // user Modified, so that it is uploaded. The sheet's expiration date is ignored here.
          if (usr.UserState == UserState.Unmodified && (usr.Group != GrpName || !usr.Enabled))
            usr.UserState = UserState.Modified;
          usr.Name = Name;
          usr.Surname = Surname;
          usr.Enabled = true;
          usr.Group = GrpName;
        }
      }

      if (!string.IsNullOrEmpty(newGroups))
      {
          if (newGroupCreated != null)
          {
              NewGroupCreatedEventArgs e = new NewGroupCreatedEventArgs();
              e.NewGroupsName=newGroups;
              newGroupCreated(this, e);
          }
      }      
    }
    /// <summary>
    /// Imports a list of users from CSV file to the linked list. Repeated users are updated
    /// The structure of the csv (comma separated value) is the following
    /// Name of user, Surname of user, Phone number, Group Name, Expiration Date, Active, notes
    /// </summary>
    /// <param name="fileName">csv path and filename</param>
    public void ImportFromCSV(string fileName)
    {
      StreamReader srFileCSV;
      String line;


      // The reader is closed on every path, an exception in the parsing below included.
      srFileCSV = new StreamReader(fileName);
      try
      {
             bool sectionFound = false;
        // Lines are skipped until the first one that holds the localized name, surname and phone
        // column headers. A file without that header imports nothing.
        do
        {
          line = srFileCSV.ReadLine();
          if (line==null)
          {
            return;
          }
        
          if (line == string.Empty)
            continue;
          if (line.Contains(RingDllRes.usrName) && line.Contains(RingDllRes.usrSurname) && line.Contains(RingDllRes.usrPhone))
          {
            sectionFound = true;
          }
          else if (line.Contains(RingDllRes.grpPin))
          {
            //the group part is skipped
            continue;
          }
        } while (!sectionFound);

              sectionFound = false;
              // sectionFound is never set in this loop, so it only ends at end of file. Repeated
              // header lines are skipped, and every other line is parsed as a user.
              do 
              {
                  line = srFileCSV.ReadLine();
                  if (line==null)
                  {
                      break ;
                  }
                  if (line.Contains(RingDllRes.usrName) && line.Contains(RingDllRes.usrSurname) && line.Contains(RingDllRes.usrPhone))
                  {
                      //do nothing. new header
                  }
                  else
                  {
                      ImportFromCSV_users(line);
                  }
              } while (!sectionFound);
      }
      finally
      {
        srFileCSV.Close();
      }
    }


    private void ImportFromCSV_users(string line)
    {
      string strName, strSurname, strPhone, strGroupName;
      bool bActive=false;
      string active;
            string notes="";
      string newGroups = "";
      DateTime dtExpirationDate;
      User usr;

      char[] separators = { ',', ';', '"' };
      // Splits on commas, semicolons and quotes, so a quoted field that contains a comma moves
      // every later column. A line with fewer than seven fields, such as a blank one, is skipped.
      string[] sLinex = line.Split(separators);
      if (sLinex.Length < 7) return;

            strPhone = sLinex[2].Trim().Replace("-", "").Replace(" ", "");

            if (string.IsNullOrEmpty(strPhone))
                return;

            if (!regPhoneNumber.IsMatch(strPhone))
                return;

            strName = sLinex[0].Trim();
            strSurname = sLinex[1].Trim();
            strGroupName = sLinex[3].Trim();

            string strExpDate = sLinex[4].Trim();

            try
            {
            // DateTime.Parse uses the current culture, so the same file can read differently on
            // different machines. An unparsable date means no expiration, that is
            // maxExpirationDate.
            dtExpirationDate = DateTime.Parse(strExpDate);
            }
            catch
            {
                //The expiration date is set to maximum
                //the parsing of the string was unsuccessful, or the date is now out.
                dtExpirationDate = maxExpirationDate;
            }

            active = sLinex[5].Trim().ToLower();
            // Only "si", "yes" or "true", ignoring case, enable the user.
            if (active.Equals("si") || active.Equals("yes") || active.Equals("true") )
            {
                bActive = true;
            }
            else
            {
                //On any other option the user will be considered disabled
                bActive = false;
            }
                        
      // Notes are trimmed as the other columns are. Any text after a later separator is dropped.
      notes = sLinex[6].Trim();

      if (!isGroupPresent(strGroupName))
      {
        AddGroup(new Group(strGroupName));
        // The event is raised for each line, once per group created on that line. In
        // ImportFromExcelFile it is raised once per file.
        newGroups += " - " + strGroupName + "\n";
      }

      usr = getUserByPhone(strPhone);
      if (usr == null)
      {
          usr = new User(strPhone, strGroupName, strName, strSurname, notes, UserState.New, dtExpirationDate, bActive);
          AddUser(usr);
      }
      else
      {
        // As with the Excel import, an existing user is changed in place; a change of its device
        // data marks an unmodified user Modified, so that it is uploaded.
        if (usr.UserState == UserState.Unmodified
            && (usr.Group != strGroupName || usr.Enabled != bActive || usr.ExpirationDate != dtExpirationDate))
          usr.UserState = UserState.Modified;
        usr.Name = strName;
        usr.Surname = strSurname;
        usr.Enabled = bActive;
        usr.Group = strGroupName;
        usr.ExpirationDate = dtExpirationDate;
        usr.Notes = notes;
      }

      if (!string.IsNullOrEmpty(newGroups))
      {
        if (newGroupCreated != null)
        {
          NewGroupCreatedEventArgs e = new NewGroupCreatedEventArgs();
          e.NewGroupsName = newGroups;
          newGroupCreated(this, e);
        }
      }
    }

    /// <summary>
    /// Expects exactly 24 fields once the line is split on commas and quotes. Any other count skips
    /// the line.
    /// </summary>
    private void ImportFromCSV_groups(string line)
    {
      if (string.IsNullOrEmpty(line)) return;

      char[] separators = {',', '"'};

      string[] sLinex = line.Split(separators);

      if (sLinex.Length != 24) return;

      string strGroupName = sLinex[0].Trim();
      DateTime expirationDate;
      DateTime minDate;

      string expDate = sLinex[1].Trim();

      try
      {
        expirationDate = DateTime.Parse(expDate);
      }
      catch
      {
        //The expiration date is set to maximum
        //the parsing of the string was unsuccessful, or the date is now out.
        expirationDate = maxExpirationDate;
      }

      try
      {
        minDate = DateTime.Parse(sLinex[2].Trim());
      }
      catch
      {
        //The minimum expiration date is set to minimum
        //the parsing of the string was unsuccessful, or the date is now out.
        minDate = minExpirationDate;
      }

      bool bActive = false;
      string active = sLinex[3].Trim().ToLower();
      if (active.Equals("si") || active.Equals("yes") || active.Equals("true"))
      {
        bActive = true;
      }
      else
      {
        //On any other option the user will be considered disabled
        bActive = false;
      }

      // Only the group's name, dates, active flag and PIN field are taken from the line. The
      // schedule and months are left empty, with all months disabled.
      DateTime[] schedIntervalStart = new DateTime[7]; //for the seven days of the week, with 0 = domenica...
      DateTime[] schedIntervalStop = new DateTime[7]; //for the seven days of the week, with 0 = domenica...
      
      bool[] activeMonths = new bool[12]; //the active months of the year

        
      int pinGate = 0;
      int parsedPin;
      // A PIN field that cannot be parsed leaves pinGate at 0.
      if (int.TryParse(sLinex[4], out parsedPin))
      {
        pinGate = parsedPin;
      }

      string strNotes = string.Empty;

      Group grp = new Group(strGroupName, expirationDate, schedIntervalStart, schedIntervalStop, activeMonths, pinGate, bActive,minDate,strNotes);
      //check if the group has to be added or modified
      if (!isGroupPresent(strGroupName))
      {
        //the group is not present in the phonebook so add the group to the group list
        AddGroup(grp);
      }
      else
      {
        //the group is already present and we just modify it
        ModifyGroup(grp);
      }
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      // The resource headers contain a literal "\n", which is turned into real line breaks here.
      // The groups section comes before the users section, and ImportFromCSV relies on finding the
      // user header.
      sb.Append(RingDllRes.pbExportHeader.Replace("\\n", "\n"));      
      // Removed groups and users are left out, as the program's lists leave them out.
      foreach (Group grp in groupList)
      {
        if (Synchronization.CompareRules.IsRemoved(grp.GroupState))
          continue;
        sb.Append(grp.ToString());
        sb.Append("\n");        
      }

      sb.Append(RingDllRes.pbUsrEntryHeader.Replace("\\n", "\n"));      
      foreach (User usr in userList)
      {
        if (Synchronization.CompareRules.IsRemoved(usr.UserState))
          continue;
        sb.Append(usr.ToString());
        sb.Append("\n");        
      }
      
      return sb.ToString();
    }

    #endregion

    #region Export to CSV file

    /// <summary>
    /// Export the content of the phone book to CSV file
    /// The structure of the csv (comma separated value) is the following
    /// #GroupList
    /// 12345678,15/10/2011,Splatter,15/1/2011 :0:0-23:59,16/1/2020 :0:0-23:59,17/1/2011 :0:0-23:59,18/1/2011 :0:0-23:59,19/1/2011 :0:0-23:59,20/1/2011 :0:0-23:59,21/1/2011 :0:0-23:59,1,1,1,0,0,1,1,0,0,1,0,1,yes,1,"A koll"
    /// Groupname, expirationDate, Pin Gate,7*{timeintervalStart}, 7*{timeintervalStop}, 12*{activeMonth}, Active, group pin gate, notes
    /// 0|1 is 0 for removed from phonebook, 1 = is added = 1
    /// 
    /// #User List
    /// Name of user, Surname of user, Phone number, Group Name, Expiration Date, Active, notes
    /// See import csv for correct details
    /// </summary>
    /// <param name="csvFile">csv path and filename</param>
    /// <returns>returns false if any non recoverable error has occurred otherwise true</returns>
    public bool SaveToCsvFile(string csvFile)
    {
      //Scan the Linked list and save it to file

      try
      {
        // Any failure returns false without saying why. The writer is closed also when Write
        // throws.
        using (StreamWriter sw = new StreamWriter(csvFile))
          sw.Write(ToString());
      }
      catch
      {
        return false;
      }

      return true;
    }
    #endregion

    #region Accessor methods
    public int UserCount
    {
      get { return this.userList.Count; }
    }

    public int GroupCount
    {
      get { return this.groupList.Count; }
    }

    public LinkedList<User> UserList
    {
      // Returns the list the phonebook uses, so callers' changes bypass state tracking. The setter
      // replaces it without checking that the default group exists.
      get { return this.userList; }
      set { this.userList = value; }
    }

    public LinkedList<Group> GroupList
    {
      get { return this.groupList; }
      set { this.groupList = value; }
    }
    #endregion

    #region Utility functions

    /// <summary>
    /// Removing the element inside the foreach is allowed only because the method returns at once.
    /// Continuing the loop afterwards would throw.
    /// </summary>
    private void deleteUser(User user)
    {
      foreach (User extUser in userList)
      {
        //iterates the list for
        if (user.CompareTo(extUser) == 0)
        {
          //delete the user from the linkedlist
          userList.Remove(extUser);
          return ;
        }
      }
    }

    private void deleteGroup(Group grp)
    {
      foreach (Group extGrp in groupList)
      {
        //iterates the list for
        if (grp.CompareTo(extGrp) == 0)
        {
          //delete the group from the linkedlist
          groupList.Remove(extGrp);
          return ;
        }
      }
    }
    #endregion

    public static int MaxGroupNumberInPhonebook
    {
      get { return PhoneBook.maxGroupNumberInPhonebook; }
    }

    public static int MaxUserNumberInPhonebook
    {
      get{ return PhoneBook.maxUserNumberInPhonebook;}
    }

    public static int MaxGroupNameLength
    {
      get { return PhoneBook.maxGroupNameLength; }
    }

    public static string DefaultGroupName
    {
      get{return PhoneBook.defaultGroupName;}
    }

    public static DateTime MinExpirationDate
    {
      get { return minExpirationDate; }
    }

    public static DateTime MaxExpirationDate
    {
      get { return maxExpirationDate; }
    }

  }
}
