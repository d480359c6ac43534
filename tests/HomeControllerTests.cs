/*
 * Tests HomeController through an in-memory session, without a web host. DictionarySession stores
 * session values in a dictionary, and SessionContext hands that one session to every controller
 * made by Request(). The constructor calls Index first, so each test starts from three records
 * with ids 1 to 3. The tests then check listing, selecting, inserting at id 0, updating, deleting,
 * id numbering and salary parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using TestTelerikGridSortEdit.Controllers;
using TestTelerikGridSortEdit.Models;
using Xunit;

namespace TestTelerikGridSortEdit.Tests
{
    /// <summary>
    /// Only the string indexer is overridden; any other HttpSessionStateBase member used by the
    /// controller would throw NotImplementedException.
    /// </summary>
    class DictionarySession : HttpSessionStateBase
    {
        readonly Dictionary<string, object> items = new Dictionary<string, object>();
        public override object this[string name]
        {
            // A missing key leaves value at its default, so reading an absent key returns null
            // rather than throwing.
            get { object value; items.TryGetValue(name, out value); return value; }
            set { items[name] = value; }
        }
    }

    class SessionContext : HttpContextBase
    {
        readonly HttpSessionStateBase session = new DictionarySession();
        public override HttpSessionStateBase Session { get { return session; } }
    }

    public class HomeControllerTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test gets its own fresh
        /// session, while controllers within one test share it.
        /// </summary>
        readonly HttpContextBase context = new SessionContext();

        // Each request gets a new controller, as the host makes one, sharing the user's session.
        HomeController Request()
        {
            HomeController controller = new HomeController();
            controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// The cast throws if the view's model is not an IEnumerable&lt;l5lob&gt;; ToList copies it
        /// so results can be indexed.
        /// </summary>
        static List<l5lob> Listed(ActionResult result, string view)
        {
            ViewResult page = Assert.IsType<ViewResult>(result);
            Assert.Equal(view, page.ViewName);
            return ((IEnumerable<l5lob>)page.Model).ToList();
        }

        /// <summary>
        /// Seeds the session before every test; the tests' expected ids and names all rely on this
        /// first Index call.
        /// </summary>
        public HomeControllerTests()
        {
            Request().Index();
        }

        [Fact]
        public void IndexSeedsThreeRecords()
        {
            Assert.Equal(new[] { "ALAN PARK", "CARL DOYLE", "NORA WEBB" },
                Listed(Request().Index(), "").Select(l => l.name));

            // Going back to / keeps the session's changes.
            Request().UpdateLobbyist(0, "ANN LEE", "CLERK", "1", 1);
            // The count is four, not three, so a later Index keeps the session's existing list
            // instead of seeding it again.
            Assert.Equal(4, Listed(Request().Index(), "").Count);
        }

        [Fact]
        public void ShowLobbyistsListsTheSession()
        {
            Assert.Equal(new[] { 1, 2, 3 }, Listed(Request().ShowLobbyists(), "").Select(l => l.l5lob_id));
        }

        [Fact]
        public void SelectLobbyistGivesThatRecord()
        {
            l5lob lobbyist = (l5lob)Assert.IsType<ViewResult>(Request().SelectLobbyist(2)).Model;
            Assert.Equal("CARL DOYLE", lobbyist.name);
        }

        [Fact]
        public void InsertLobbyistGivesAnEmptyForm()
        {
            Assert.Null(Assert.IsType<ViewResult>(Request().InsertLobbyist()).Model);
        }

        [Fact]
        public void UpdateLobbyistInsertsAtIdZeroAndChangesAnExistingId()
        {
            // Id 0 means insert: the new record gets id 4 after ids 1 to 3, and "$1,250.50"
            // becomes 1250.50 once "$" and "," are removed.
            l5lob added = Listed(Request().UpdateLobbyist(0, "ANN LEE", "CLERK", "$1,250.50", 40), "ShowLobbyists").Last();
            Assert.Equal(4, added.l5lob_id);
            Assert.Equal(1250.50m, added.salary);

            // Position 1 is still id 2, so an update keeps the record's place in the list.
            l5lob changed = Listed(Request().UpdateLobbyist(2, "CARL DOYLE", "DIRECTOR", "95000", 500), "ShowLobbyists")[1];
            Assert.Equal("DIRECTOR", changed.title);
            Assert.Equal(95000m, changed.salary);
            Assert.Equal(500, changed.hours_worked);
        }

        [Fact]
        public void DeleteLobbyistRemovesThatRecord()
        {
            Assert.Equal(new[] { 1, 3 }, Listed(Request().DeleteLobbyist(2), "ShowLobbyists").Select(l => l.l5lob_id));
        }

        [Fact]
        public void RulesTheJobsRestOn()
        {
            // An id is not reused after a delete.
            Request().UpdateLobbyist(0, "ANN LEE", "CLERK", "1", 1);
            Request().DeleteLobbyist(4);
            // Deleting id 4 and inserting again gives id 5, not 4, so new ids come from a counter
            // rather than from the highest id remaining.
            Assert.Equal(5, Listed(Request().UpdateLobbyist(0, "BO RAY", "CLERK", "1", 1), "ShowLobbyists").Last().l5lob_id);

            // Salary text that is no number after "$" and "," are taken out is refused.
            Assert.Throws<FormatException>(() => Request().UpdateLobbyist(0, "X", "Y", "$12a", 1));

            // Deleting an unknown id changes nothing.
            Assert.Equal(new[] { 1, 2, 3, 5 }, Listed(Request().DeleteLobbyist(9), "ShowLobbyists").Select(l => l.l5lob_id));
        }
    }
}
