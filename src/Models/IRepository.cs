/*
 * Declares lobbyist create, read, update and delete operations; every one takes the caller's
 * session state, so an implementation can keep a separate l5lob list for each user session.
 */
using System.Collections.Generic;
using System.Web;

namespace TestTelerikGridSortEdit.Models
{
    public interface IRepository
    {
        void SetupLobbyists(HttpSessionStateBase Session);
        IEnumerable<l5lob> GetLobbyists(HttpSessionStateBase Session);
        int InsertLobbyist(HttpSessionStateBase Session, l5lob lobbyist);
        l5lob SelectLobbyist(HttpSessionStateBase Session, int id);
        void UpdateLobbyist(HttpSessionStateBase Session, l5lob lobbyist);
        void DeleteLobbyist(HttpSessionStateBase Session, int id);
    }
}
