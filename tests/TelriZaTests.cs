/*
 * Tests the TelriZa selection wizard against five in-memory records spread over four counties, two
 * sectors and three lists. Wizard fills the records and builds the sector tree. Location finds a
 * node anywhere in the location tree, and Narrowed applies one fixed set of filters. The tests
 * cover the tri-state ticking of locations and sectors and the record count that CalcSelection
 * returns under location, list and employee filters. They also cover the round trip of a saved
 * selection through GetQList and OpenQList, and the on-disk cache of records in the wizard's
 * folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SybeRex;
using SybeRex.DravitixApi;
using Xunit;

namespace Tests
{
    public class TelriZaTests
    {
        private static EswitchTelriZaRecord Record(long code, string county, string ns, string postCode, int employees, string sectorId, string sector, string listId, string list)
        {
            return new EswitchTelriZaRecord { Autocode = code, CountyCode = county, NS = ns, PostCode = postCode, Employee = employees, SectorId = sectorId, Sector = sector, ListId = listId, List = list };
        }

        /// <summary>
        /// Each wizard gets its own temp folder unless a folder is passed in, which KeepsCache does
        /// so that a second wizard can read the same cache. populateListAndSectors comes after the
        /// records are added, so the sector and list tree is built from them.
        /// </summary>
        private static TelriZa Wizard(string folder = null)
        {
            TelriZa t = new TelriZa(folder ?? TempFolder.Make());
            t.Data.Add(Record(1, "Cork", "", "", 10, "S1", "Retail", "L1", "Shops"));
            t.Data.Add(Record(2, "Dubl", "N", "1", 100, "S1", "Retail", "L2", "Bakeries"));
            t.Data.Add(Record(3, "Galw", "", "", 50, "S2", "Farming", "L3", "Dairy"));
            t.Data.Add(Record(4, "Dubl", "S", "4", 30, "S2", "Farming", "L3", "Dairy"));
            t.Data.Add(Record(5, "Cava", "", "", 5, "S1", "Retail", "L1", "Shops"));
            t.populateListAndSectors();
            return t;
        }

        /// <summary>
        /// Searches depth first and returns the first node with the given name, checking each node
        /// before its children. It returns null when no node matches.
        /// </summary>
        private static TelriZaLocation Location(IEnumerable<TelriZaLocation> tree, string name)
        {
            foreach (TelriZaLocation l in tree)
            {
                if (l.Name == name)
                    return l;
                TelriZaLocation found = Location(l.Children, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Munster and the Bakeries list unticked, 20 to 40000 employees.</summary>
        private static TelriZa Narrowed()
        {
            TelriZa t = Wizard();
            Location(t.Locations, "Munster").IsChecked = false;
            // Sectors are sorted by name and so are their lists, so this unticks Bakeries under
            // Retail.
            t.Sectors[1].Children[0].IsChecked = false;
            t.EmployeeLow = 20;
            t.EmployeeHigh = 40000;
            return t;
        }

        [Fact]
        public void BuildsLocationTree()
        {
            TelriZa t = Wizard();
            Assert.Equal(new[] { "Leinster", "Munster", "Connacht", "Ulster (ROI)" }, t.Locations.Select(l => l.Name));
            // Dublin All is expected to have 24 children.
            Assert.Equal(24, Location(t.Locations, "Dublin All").Children.Count);
            Assert.True(t.Locations.All(l => l.IsChecked == true));
        }

        [Fact]
        public void TicksLocationsInThreeStates()
        {
            TelriZa t = Wizard();
            TelriZaLocation leinster = Location(t.Locations, "Leinster");
            TelriZaLocation dublin = Location(t.Locations, "Dublin All");
            TelriZaLocation d1 = Location(t.Locations, "Dublin 1");
            TelriZaLocation carlow = Location(t.Locations, "Carlow");

            // Unticking one child leaves its parent and the province above it partly ticked, which
            // shows as null. Ticking the child again makes Dublin fully ticked.
            d1.IsChecked = false;
            Assert.Null(dublin.IsChecked);
            Assert.Null(leinster.IsChecked);
            d1.IsChecked = true;
            Assert.True(dublin.IsChecked);
            carlow.IsChecked = false;
            Assert.Null(leinster.IsChecked);

            // Setting a parent pushes that value down to every descendant.
            leinster.IsChecked = true;
            Assert.True(carlow.IsChecked);
            leinster.IsChecked = false;
            Assert.False(d1.IsChecked);
        }

        [Fact]
        public void GroupsSectorsAndLists()
        {
            TelriZa t = Wizard();
            Assert.Equal(new[] { "Farming", "Retail" }, t.Sectors.Select(s => s.Name));
            TelriZaSector retail = t.Sectors[1];
            Assert.Equal("S1", retail.SectorId);
            Assert.Equal(new[] { "Bakeries", "Shops" }, retail.Children.Select(c => c.Name));
            // The list ids follow the order of the sorted names, so L2 (Bakeries) comes before L1
            // (Shops).
            Assert.Equal(new[] { "L2", "L1" }, retail.Children.Select(c => c.ListId));
            Assert.All(retail.Children, c => Assert.Equal("S1", c.SectorId));

            retail.Children[0].IsChecked = false;
            Assert.Null(retail.IsChecked);
            retail.IsChecked = true;
            Assert.True(retail.Children[0].IsChecked);
        }

        [Fact]
        public void CountsSelection()
        {
            TelriZa t = Wizard();
            Assert.Equal(5, t.CalcSelection());

            // Unticking Munster removes one record, so the count goes from 5 to 4. Unticking
            // Bakeries then removes record 2, which leaves 3.
            Location(t.Locations, "Munster").IsChecked = false;
            Assert.Equal(4, t.CalcSelection());

            t.Sectors[1].Children[0].IsChecked = false;
            Assert.Equal(3, t.CalcSelection());

            // Of the three records left, with 50, 30 and 5 employees, the 20 to 60 range keeps the
            // first two. An upper bound of 0 is expected to mean no upper limit, since the count
            // stays at 2.
            t.EmployeeLow = 20;
            t.EmployeeHigh = 60;
            Assert.Equal(2, t.CalcSelection());
            t.EmployeeHigh = 0;
            Assert.Equal(2, t.CalcSelection());
            t.EmployeeLow = 0;
            t.EmployeeHigh = 30;
            Assert.Equal(1, t.CalcSelection());
            Assert.Equal(1, t.LastCount);
        }

        [Fact]
        public void EmptyOrReversedSelectionCountsNothing()
        {
            TelriZa t = Wizard();
            t.Sectors.ToList().ForEach(s => s.IsChecked = false);
            Assert.Equal(0, t.CalcSelection());

            t = Wizard();
            t.Locations.ToList().ForEach(l => l.IsChecked = false);
            Assert.Equal(0, t.CalcSelection());

            t = Wizard();
            Assert.Equal(5, t.CalcSelection());
            t.EmployeeLow = 60;
            t.EmployeeHigh = 20;
            Assert.Equal(0, t.CalcSelection());
            // A reversed range counts nothing, and LastCount keeps the 5 from the previous valid
            // count.
            Assert.Equal(5, t.LastCount);
        }

        [Fact]
        public void SavesAndOpensQList()
        {
            TelriZa t = Narrowed();
            Assert.Equal(2, t.CalcSelection());
            string qlist = t.GetQList("Dublin farms");
            Assert.Contains("Name: Dublin farms", qlist);
            Assert.Contains("Count: 2", qlist);
            // "S1,L1" records the Shops list, which is still ticked after Bakeries was unticked.
            Assert.Contains("S1,L1", qlist);

            TelriZa opened = Wizard();
            opened.OpenQList(Encoding.UTF8.GetBytes(qlist));
            Assert.Equal(20, opened.EmployeeLow);
            Assert.Equal(40000, opened.EmployeeHigh);
            Assert.False(Location(opened.Locations, "Munster").IsChecked);
            Assert.True(Location(opened.Locations, "Leinster").IsChecked);
            Assert.True(opened.Sectors[0].IsChecked);
            Assert.Null(opened.Sectors[1].IsChecked);
            Assert.False(opened.Sectors[1].Children[0].IsChecked);
            Assert.True(opened.Sectors[1].Children[1].IsChecked);
            Assert.Equal(2, opened.CalcSelection());
            // Saving the reopened wizard must give exactly the same text, so the format must not
            // depend on anything that changes between wizards.
            Assert.Equal(qlist, opened.GetQList("Dublin farms"));
        }

        [Fact]
        public void KeepsCache()
        {
            string folder = TempFolder.Make();
            TelriZa t = Wizard(folder);
            Assert.False(t.has_cache());
            t.save_cache();
            Assert.True(t.has_cache());

            TelriZa read = new TelriZa(folder);
            read.read_from_cache();
            // Anonymous types compare by their property values, so this checks every cached field
            // of every record in order.
            Assert.Equal(
                t.Data.Select(d => new { d.Autocode, d.PostCode, d.CountyCode, d.NS, d.Employee, d.ListId, d.List, d.SectorId, d.Sector }),
                read.Data.Select(d => new { d.Autocode, d.PostCode, d.CountyCode, d.NS, d.Employee, d.ListId, d.List, d.SectorId, d.Sector }));
        }
    }
}
