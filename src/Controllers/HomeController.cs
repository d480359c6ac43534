/*
 * Serves list, detail, insert and edit views for lobbyist records kept in the user's session, and
 * hands all storage to an IRepository. Index seeds the session list on the first visit. Later
 * actions read and change that list through the repository, and each write action renders the
 * ShowLobbyists view with the current list.
 */
using System;
using System.Web.Mvc;

namespace TestTelerikGridSortEdit.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public TestTelerikGridSortEdit.Models.IRepository repository;
        /// <summary>
        /// The parameterless constructor supplies a new session-backed Repository, while the other
        /// constructor accepts any IRepository.
        /// </summary>
        public HomeController()
            : this(new TestTelerikGridSortEdit.Models.Repository())
        { }
        public HomeController(TestTelerikGridSortEdit.Models.IRepository _repository)
        {
            repository = _repository;
        }

        public ActionResult Index()
        {
            // Seeding only when the session key is absent keeps edits made earlier in the session
            // from being overwritten.
            if (Session["lobbyists"] == null)
                repository.SetupLobbyists(Session );
            return View(repository.GetLobbyists(Session));
        }

        public ActionResult ShowLobbyists()
        {
            return View(repository.GetLobbyists(Session));
        }
        public ActionResult SelectLobbyist(int id)
        {
            TestTelerikGridSortEdit.Models.l5lob lobbyist = repository.SelectLobbyist(Session, id);
            return View(lobbyist);
        }
        public ActionResult InsertLobbyist()
        {
            return View();
        }
        public ActionResult UpdateLobbyist(int id, string name, string title, string salary, int hours_worked)
        {
            // Currency symbols and thousands separators are stripped so decimal.Parse can read the
            // text; for example, "$90,000" becomes "90000" and parses to 90000, while any other
            // non-numeric text makes decimal.Parse throw.
            salary = salary.Replace("$", "").Replace(",", "");
            if (id == 0)  // Check for insert
            {
                Models.l5lob lobbyist = new TestTelerikGridSortEdit.Models.l5lob() 
                {
                    name=name,
                    title=title,
                    salary=decimal.Parse(salary),
                    hours_worked=hours_worked
                };
                repository.InsertLobbyist(Session, lobbyist);
            }
            else
            {
                // SelectLobbyist returns null for an unknown id, which then changes nothing.
                Models.l5lob lobbyist = repository.SelectLobbyist(Session, id);
                if (lobbyist == null) return View("ShowLobbyists",repository.GetLobbyists(Session));
                lobbyist.name=name;
                lobbyist.title=title;
                lobbyist.salary=decimal.Parse(salary);
                lobbyist.hours_worked=hours_worked;
                repository.UpdateLobbyist(Session, lobbyist);
            }
            return View("ShowLobbyists",repository.GetLobbyists(Session));
        }
        public ActionResult DeleteLobbyist(int id)
        {
            // Deleting an id that matches no record leaves the list unchanged.
            repository.DeleteLobbyist(Session, id);
            return View("ShowLobbyists",repository.GetLobbyists(Session));
        }
    }
}
