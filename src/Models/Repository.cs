/*
 * Keeps lobbyist records in a List stored in session state under the key "lobbyists", and keeps
 * the next id to hand out under "nextlob". SetupLobbyists must run first to create both keys.
 * Every other method reloads the list from the session into the lobbyists field before reading or
 * changing it. They work on that list object in place and never store it back under the key.
 */
using System.Collections.Generic;
using System.Web;
using System.Collections;

namespace TestTelerikGridSortEdit.Models
{
    public class Repository : IRepository
    {
        public List<l5lob> lobbyists = new List<l5lob>();

        public void SetupLobbyists(HttpSessionStateBase Session)
        {
            // Seeds three records with ids 1 to 3 and sets the counter to 4, so inserted records
            // do not collide with them.
            l5lob fred = new l5lob() { l5lob_id = 1, name = "ALAN PARK", title = "DIRECTOR", salary = 100000, hours_worked = 520 };
            lobbyists.Add(fred);
            l5lob bill = new l5lob() { l5lob_id = 2, name = "CARL DOYLE", title = "ASSISTANT DIRECTOR", salary = 90000, hours_worked = 520 };
            lobbyists.Add(bill);
            l5lob jill = new l5lob() { l5lob_id = 3, name = "NORA WEBB", title = "LOBBYIST", salary = 80000, hours_worked = 520 };
            lobbyists.Add(jill);
            Session["lobbyists"] = lobbyists;
            Session["nextlob"] = 4;
        }
        public IEnumerable<l5lob> GetLobbyists(HttpSessionStateBase Session)
        {
            lobbyists = (List<l5lob>)Session["lobbyists"];
            return lobbyists;
        }

        public int InsertLobbyist(HttpSessionStateBase Session, l5lob lobbyist)
        {
            // Ids come from the session counter, which only grows: the first insert gets 4 and
            // leaves the counter at 5, and ids freed by deletion are not reused.
            int nextlob = (int)Session["nextlob"];
            lobbyists = (List<l5lob>)Session["lobbyists"];
            lobbyist.l5lob_id = nextlob;
            lobbyists.Add(lobbyist);
            Session["nextlob"] = nextlob + 1;
            return nextlob;
        }

        public l5lob SelectLobbyist(HttpSessionStateBase Session, int id)
        {
            lobbyists = (List<l5lob>)Session["lobbyists"];
            foreach(l5lob lobbyist in lobbyists)
                if (lobbyist.l5lob_id == id)
                    return lobbyist;
            return null;
        }

        public void UpdateLobbyist(HttpSessionStateBase Session, l5lob lobbyist)
        {
            lobbyists = (List<l5lob>)Session["lobbyists"];
            foreach(l5lob l in lobbyists)
                if (l.l5lob_id == lobbyist.l5lob_id)
                {
                    l.name = lobbyist.name;
                    l.title = lobbyist.title;
                    l.salary = lobbyist.salary;
                    l.hours_worked = lobbyist.hours_worked;
                    break;
                }
        }

        public void DeleteLobbyist(HttpSessionStateBase Session, int id)
        {
            lobbyists = (List<l5lob>)Session["lobbyists"];
            foreach (l5lob l in lobbyists)
                if (l.l5lob_id == id)
                {
                    // The break right after Remove is required, because continuing a foreach over
                    // a List after changing it throws.
                    lobbyists.Remove(l);
                    break;
                }
        }
    }
}
