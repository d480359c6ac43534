/*
 * Holds one lobbyist record as settable properties over private fields. The repository assigns
 * l5lob_id, and the controller treats an id of 0 as a record not yet stored.
 */
using System.Web;

namespace TestTelerikGridSortEdit.Models
{
    public class l5lob
    {
        private int _lob_id;
        private string _name;
        private string _title;
        private decimal _salary;
        private int _hours;
        public int l5lob_id { get { return _lob_id; } set { _lob_id = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public string title { get { return _title; } set { _title = value; } }
        public decimal salary { get { return _salary; } set { _salary = value; } }
        public int hours_worked { get { return _hours; } set { _hours = value; } }
    }
}
