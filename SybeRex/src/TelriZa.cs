/*
 * Holds business records loaded from a tab-separated cache file, a fixed tree of Irish provinces,
 * counties and Dublin districts, and a sector tree built from the records. It counts the records
 * that match the ticked locations, the ticked sectors or lists, and an employee range.
 * CalcSelection walks both trees into four selected and non-selected lists, which GetQList then
 * writes out as sectioned text. OpenQList reads that text back into the same four lists and
 * re-ticks the trees from them. populateListAndSectors must run after Data is filled, since
 * Sectors is built only from the loaded records.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SybeRex.DravitixApi;
using CybeZo;
using System.Data;

namespace SybeRex
{
    public class TelriZa : INotifyPropertyChanged
    {
        /// <summary>
        /// Joined to the folder passed to the constructor to form the single path that save_cache,
        /// read_from_cache and has_cache all use.
        /// </summary>
        private const string CACHEFILE = "bmoss.cache";

        private string _cache_path = string.Empty;

        /// <summary>
        /// These names are both the keys GetQList writes in the [General] section and the tags
        /// _parse_general_detail searches for, so changing one changes both sides of the format.
        /// </summary>
        private const string TAG_EMPLOW = "EmployeeLow";
        private const string TAG_EMPHIGH = "EmployeeHigh";

        /// <summary>
        /// Flat list of records, public so it can also be filled from outside. read_from_cache
        /// fills it, populateListAndSectors groups it and CalcSelection filters it.
        /// </summary>
        public List<EswitchTelriZaRecord> Data;
        /// <summary>
        /// Top-level provinces. Only leaf nodes' ticks are read when counting or re-ticking.
        /// </summary>
        public ObservableCollection<TelriZaLocation> Locations { get; set; }
        /// <summary>
        /// Two-level tree of sectors with their lists as children, rebuilt in place by
        /// populateListAndSectors.
        /// </summary>
        public ObservableCollection<TelriZaSector> Sectors { get; set; }

        public TelriZa(string cache_folder)
        {
            Locations = new ObservableCollection<TelriZaLocation>();
            Sectors = new ObservableCollection<TelriZaSector>();
            Data = new List<EswitchTelriZaRecord>();
            
            // populateLocations assigns its own Locations collection, replacing the one created
            // just above. No cache is read during construction.
            populateLocations();

            _cache_path = Path.Combine(cache_folder,CACHEFILE);
        }

        public bool has_cache()
        {
            // Only checks that the file exists, so a present but empty or malformed file still
            // returns true.
            return File.Exists(_cache_path);
        }

        public void save_cache()
        {
            // false means overwrite: each save replaces the whole file rather than appending to
            // it.
            var w = new StreamWriter(_cache_path,false);
            // These header names must stay identical to the keys read_from_cache passes to
            // getData, because reading looks columns up by these names.
            w.WriteLine("autocode\tpostcode\tcountyCode\tns\temployee\tlist_id\tlist\tsector_id\tsector");
            foreach (var d in Data)
            {
                // Fields go out in header order, separated by tabs, so a tab inside any value
                // would shift the remaining columns of that row.
                w.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}",d.Autocode,d.PostCode,d.CountyCode,d.NS,d.Employee,d.ListId,d.List,d.SectorId,d.Sector));
            }
            w.Close();
        }

        public void read_from_cache()
        {
            textFile t = new textFile();
            t.openFile(_cache_path, CybeZo.textFile.fileTypes.tab);
            // Existing records are dropped first, so a read replaces rather than merges. Sectors
            // is not rebuilt here, so call populateListAndSectors afterwards.
            Data.Clear();
            
            while (t.readRecord())
            {
                // Autocode and Employee go through Convert.ToInt32, so a non-numeric value in
                // either column throws FormatException. The load then stops part way, with Data
                // holding only the rows read so far.
                Data.Add(new EswitchTelriZaRecord
                             {
                                 Autocode = Convert.ToInt32(t.getData("autocode")),
                                 PostCode = t.getData("postcode"),
                                 CountyCode = t.getData("countyCode"),
                                 NS = t.getData("ns"),
                                 Employee = Convert.ToInt32(t.getData("employee")),
                                 ListId = t.getData("list_id"),
                                 List = t.getData("list"),
                                 SectorId = t.getData("sector_id"),
                                 Sector = t.getData("sector")
                             });
            }
            t.close();
        }

        /// <summary>
        /// Count from the most recent CalcSelection that got past its range check. GetQList writes
        /// it as Count, and OpenQList does not restore it.
        /// </summary>
        public int LastCount;

        #region XML Models
        /// <summary>
        /// Employee range bounds, where a value not above 0 means no bound on that side. Both
        /// bounds are exclusive in CalcSelection: Low 10 with High 50 keeps records with 11 to 49
        /// employees.
        /// </summary>
        public int EmployeeLow;
        public int EmployeeHigh;
        #endregion
        
        #region property changed methods
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when at least one handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region Populate Locations which is static
        /// <summary>
        /// Builds the fixed location tree: four provinces with county children, and Dublin with its
        /// own district children, which gives three levels under Leinster. Only leaves take part in
        /// matching, where their LocationCode, lowercased, is compared with a record's CountyCode,
        /// NS or PostCode.
        /// </summary>
        private void populateLocations()
        {
            Locations = new ObservableCollection<TelriZaLocation>();
            // Province codes sit only on nodes with children, so they never reach the selection
            // lists, which collect leaves only.
            TelriZaLocation leinster =
                new TelriZaLocation { LocationCode = "prov=1", Name = "Leinster" };
            // Dublin is a branch, so its own code never matches and selection happens through its
            // districts. Each district code can match any of the three record fields. For example,
            // "6w" matches a PostCode of "6W" once both sides are lowercased.
            TelriZaLocation dub =
                new TelriZaLocation("Dubl", "Dublin All", leinster);
            dub.Children.Add(new TelriZaLocation("N", "All North Dublin", dub));
            dub.Children.Add(new TelriZaLocation("S", "All South Dublin", dub));
            dub.Children.Add(new TelriZaLocation("1", "Dublin 1", dub));
            dub.Children.Add(new TelriZaLocation("2", "Dublin 2", dub));
            dub.Children.Add(new TelriZaLocation("3", "Dublin 3", dub));
            dub.Children.Add(new TelriZaLocation("4", "Dublin 4", dub));
            dub.Children.Add(new TelriZaLocation("5", "Dublin 5", dub));
            dub.Children.Add(new TelriZaLocation("6", "Dublin 6", dub));
            dub.Children.Add(new TelriZaLocation("6w", "Dublin 6W", dub));
            dub.Children.Add(new TelriZaLocation("7", "Dublin 7", dub));
            dub.Children.Add(new TelriZaLocation("8", "Dublin 8", dub));
            dub.Children.Add(new TelriZaLocation("9", "Dublin 9", dub));
            dub.Children.Add(new TelriZaLocation("10", "Dublin 10", dub));
            dub.Children.Add(new TelriZaLocation("11", "Dublin 11", dub));
            dub.Children.Add(new TelriZaLocation("12", "Dublin 12", dub));
            dub.Children.Add(new TelriZaLocation("13", "Dublin 13", dub));
            dub.Children.Add(new TelriZaLocation("14", "Dublin 14", dub));
            dub.Children.Add(new TelriZaLocation("15", "Dublin 15", dub));
            dub.Children.Add(new TelriZaLocation("16", "Dublin 16", dub));
            dub.Children.Add(new TelriZaLocation("17", "Dublin 17", dub));
            dub.Children.Add(new TelriZaLocation("18", "Dublin 18", dub));
            dub.Children.Add(new TelriZaLocation("20", "Dublin 20", dub));
            dub.Children.Add(new TelriZaLocation("22", "Dublin 22", dub));
            dub.Children.Add(new TelriZaLocation("24", "Dublin 24", dub));

            leinster.Children.Add(new TelriZaLocation("Carl", "Carlow", leinster));
            leinster.Children.Add(dub);
            leinster.Children.Add(new TelriZaLocation("Kild", "Kildare", leinster));
            leinster.Children.Add(new TelriZaLocation("Kilk", "Kilkenny", leinster));
            leinster.Children.Add(new TelriZaLocation("Laoi", "Laois", leinster));
            leinster.Children.Add(new TelriZaLocation("Long", "Longford", leinster));
            leinster.Children.Add(new TelriZaLocation("Lout", "Louth", leinster));
            leinster.Children.Add(new TelriZaLocation("Meat", "Meath", leinster));
            leinster.Children.Add(new TelriZaLocation("Offa", "Offaly", leinster));
            leinster.Children.Add(new TelriZaLocation("West", "Westmeath", leinster));
            leinster.Children.Add(new TelriZaLocation("Wexf", "Wexford", leinster));
            leinster.Children.Add(new TelriZaLocation("Wick", "Wicklow", leinster));

            TelriZaLocation munster =
                new TelriZaLocation { LocationCode = "prov=2", Name = "Munster" };
            munster.Children.Add(new TelriZaLocation("Clar", "Clare", munster));
            munster.Children.Add(new TelriZaLocation("Cork", "Cork", munster));
            munster.Children.Add(new TelriZaLocation("Kerr", "Kerry", munster));
            munster.Children.Add(new TelriZaLocation("Lime", "Limerick", munster));
            munster.Children.Add(new TelriZaLocation("Tipp", "Tipperary", munster));
            munster.Children.Add(new TelriZaLocation("Wate", "Waterford", munster));

            TelriZaLocation connacht =
                new TelriZaLocation { LocationCode = "prov=2", Name = "Connacht" };
            connacht.Children.Add(new TelriZaLocation("Galw", "Galway", connacht));
            connacht.Children.Add(new TelriZaLocation("Leit", "Leitrim", connacht));
            connacht.Children.Add(new TelriZaLocation("Mayo", "Mayo", connacht));
            connacht.Children.Add(new TelriZaLocation("Rosc", "Roscommon", connacht));
            connacht.Children.Add(new TelriZaLocation("Slig", "Sligo", connacht));

            TelriZaLocation ulster =
                new TelriZaLocation { LocationCode = "prov=4", Name = "Ulster (ROI)" };
            ulster.Children.Add(new TelriZaLocation("Cava", "Cavan", ulster));
            ulster.Children.Add(new TelriZaLocation("Done", "Donegal", ulster));
            ulster.Children.Add(new TelriZaLocation("Mona", "Monaghan", ulster));

            Locations.Add(leinster);
            Locations.Add(munster);
            Locations.Add(connacht);
            Locations.Add(ulster);

            // Only the four province nodes are set directly here.
            Locations.ToList().ForEach(x => x.IsChecked = true);
        }
        #endregion

        #region Populate sectors from records
        /// <summary>
        /// Builds one sector node per distinct SectorId, ordered by the Sector name of the first
        /// record with that id. Under each sector it adds one child per distinct ListId within that
        /// sector, ordered by List name. For example, records (A,x), (A,y), (A,x), (B,z) give
        /// sector A with lists x and y, and sector B with list z. Names come from the first record
        /// in each group.
        /// </summary>
        public void populateListAndSectors()
        {
            List<TelriZaSector> s = new List<TelriZaSector>();
            foreach (EswitchTelriZaRecord element in (from x in Data group x by x.SectorId into g select g.First()).OrderBy(x => x.Sector))
            {
                TelriZaSector newSector = new TelriZaSector(element.SectorId,element.Sector,null);
                foreach(EswitchTelriZaRecord lists in (from x in Data where x.SectorId == element.SectorId group x by x.ListId into g select g.First()).OrderBy(x => x.List))
                {
                    newSector.Children.Add(new TelriZaSector(lists.ListId, lists.List,newSector));
                }
                s.Add(newSector);
            }

            // The new tree is built aside and then swapped in with Clear and Add, keeping the same
            // Sectors collection instance so anything bound to it sees the change.
            Sectors.Clear();
            foreach (TelriZaSector d in s)
            {
                Sectors.Add(d);
            }
        }
        #endregion

        #region Count how many selected records
        /// <summary>
        /// Returns how many records match at least one ticked location leaf, a ticked sector or
        /// list, and the employee range, and stores the result in LastCount. It also rebuilds the
        /// four selection lists that GetQList writes out.
        /// </summary>
        public int CalcSelection()
        {
            _selected_locations = new List<TelriZaLocation>();
            _nonselected_locations = new List<TelriZaLocation>();
            _selected_sectorsAndLists = new List<TelriZaSector>();
            _nonselected_sectorsAndLists = new List<TelriZaSector>();

            // When both bounds are set and Low is not below High, the range is empty and 0 is
            // returned at once. LastCount then keeps its old value and the selection lists stay
            // empty. Example: Low 50, High 10 returns 0, while Low 50, High 0 carries on, since 0
            // means no upper bound.
            if (EmployeeLow >= EmployeeHigh && EmployeeLow != 0 && EmployeeHigh != 0)
            {
                return 0;
            }

            // Both walks must run before the string lists below are built, because those read the
            // lists filled here.
            find_location_selections(Locations.ToList<TelriZaLocation>());
            find_sector_selections(Sectors.ToList<TelriZaSector>());

            List<EswitchTelriZaRecord> selected_data;
            List<string> strLocations = stringList_selected_locations();
            // A record passes when any ticked leaf code equals its CountyCode, NS or PostCode
            // after lowercasing. None of these three fields may be null, since ToLower is called
            // on each.
            selected_data = (from data_rec in Data where  
                                    (from l in strLocations where l == data_rec.CountyCode.ToLower() || l == data_rec.NS.ToLower() || l == data_rec.PostCode.ToLower() select l).Count() > 0
                                    select data_rec).ToList();

            List<EswitchTelriZaRecord> essFullSectors = new List<EswitchTelriZaRecord>();
            List<EswitchTelriZaRecord> essPartialSectors = new List<EswitchTelriZaRecord>();
            List<string> strSectorsOnly = stringList_selected_entiresectors();
            // Entire sectors are ticked sector nodes with an empty ListId. Any location-matched
            // record carrying that SectorId counts.
            if (strSectorsOnly.Count > 0)
            {
                essFullSectors = (from data_rec in selected_data where
                                        (from l in strSectorsOnly where l == data_rec.SectorId select l).Count() > 0
                                        select data_rec).ToList<EswitchTelriZaRecord>();
            }

            List<KeyValuePair<string,string>> strPartialSectors = stringList_selected_partialsector();
            if (strPartialSectors.Count > 0)
            {
                // Partial matches need the exact (SectorId, ListId) pair. KeyValuePair compares by
                // value, so a freshly built pair finds an equal one in the list.
                essPartialSectors = (from data_rec in selected_data where strPartialSectors.Contains(new KeyValuePair<string,string>(data_rec.SectorId,data_rec.ListId)) select data_rec).ToList();
            }

            if (strSectorsOnly.Count == 0 && strPartialSectors.Count == 0)
            {
                selected_data.Clear();
            }

            if (strLocations.Count == 0)
            {
                selected_data.Clear();
            }

            // The result is the full-sector matches followed by the partial ones. Both come from
            // location-matched records, so with no ticked location, or with no ticked sector or
            // list, the count is 0.
            selected_data = essFullSectors;
            selected_data.AddRange(essPartialSectors);

            // Only positive bounds filter, so a negative bound is treated like 0, meaning no
            // bound.
            if (EmployeeHigh > 0 || EmployeeLow > 0)
            {
                if (selected_data.Count > 0)
                {
                    if (EmployeeHigh > 0 && EmployeeLow > 0)
                    {
                        // Both bounds are exclusive: with Low 10 and High 50, records with exactly
                        // 10 or 50 employees are dropped.
                        selected_data = (from data_rec in selected_data where data_rec.Employee<EmployeeHigh && data_rec.Employee > EmployeeLow select data_rec).ToList();
                    }
                    else if (EmployeeLow > 0)
                    {
                        selected_data = (from data_rec in selected_data where data_rec.Employee > EmployeeLow select data_rec).ToList();
                    }
                    else
                    {
                        selected_data = (from data_rec in selected_data where data_rec.Employee < EmployeeHigh select data_rec).ToList();
                    }
                }
            }

            LastCount = selected_data.Count;
            return LastCount;
        }

        /// <summary>
        /// Filled by CalcSelection from the tree ticks or by OpenQList from a file, and both reset
        /// them first. They stay null until one of those runs, so GetQList needs one of them called
        /// beforehand.
        /// </summary>
        private List<TelriZaLocation> _selected_locations;
        private List<TelriZaLocation> _nonselected_locations;
        private List<TelriZaSector> _selected_sectorsAndLists;
        private List<TelriZaSector> _nonselected_sectorsAndLists;

        /// <summary>
        /// Descends to the leaves only: a parent's own tick is ignored and each leaf is sorted into
        /// selected or non-selected. A leaf's IsChecked must not be null, because it is cast to
        /// bool.
        /// </summary>
        private void find_location_selections(List<TelriZaLocation> locations)
        {
            foreach (var l in locations)
            {
                if (l.Children == null || l.Children.Count == 0)
                {
                    if ((bool)l.IsChecked)
                        _selected_locations.Add(l);
                    else
                        _nonselected_locations.Add(l);
                }
                else
                {
                    find_location_selections(l.Children.ToList<TelriZaLocation>());
                }
            }
        }

        /// <summary>
        /// A parent whose IsChecked is true or false is taken whole and its children are not
        /// visited. Only a null parent is descended into, so its lists are recorded one by one.
        /// Example: sector A null, with list x ticked and list y not, puts x in the selected list
        /// and y in the non-selected one.
        /// </summary>
        private void find_sector_selections(List<TelriZaSector> sectors)
        {
            foreach (var s in sectors)
            {
                if (s.Children == null || s.Children.Count == 0)
                {
                    if ((bool)s.IsChecked)
                        _selected_sectorsAndLists.Add(s);
                    else
                        _nonselected_sectorsAndLists.Add(s);
                }
                else
                {
                    if (s.IsChecked != null)
                    {
                        if ((bool)s.IsChecked)
                            _selected_sectorsAndLists.Add(s);
                        else
                            _nonselected_sectorsAndLists.Add(s);
                    }
                    else
                    {
                        find_sector_selections(s.Children.ToList<TelriZaSector>());
                    }
                }
            }
        }

        /// <summary>
        /// Codes are lowercased here so they compare with the lowercased record fields in
        /// CalcSelection and the lowercased leaf codes in set_location_selections.
        /// </summary>
        private List<string> stringList_selected_locations()
        {
            List<string> results = new List<string>();
            foreach (var l in _selected_locations)
            {
                results.Add(l.LocationCode.ToLower());
            }
            return results;
        }

        /// <summary>
        /// A node with an empty ListId stands for a whole sector. The partial variant below takes
        /// the nodes that do carry a ListId.
        /// </summary>
        private List<string> stringList_selected_entiresectors()
        {
            List<string> results = new List<string>();
            foreach (var s in _selected_sectorsAndLists)
            {
                if (string.IsNullOrEmpty(s.ListId))
                {
                    results.Add(s.SectorId);
                }
            }
            return results;
        }
        /// <summary>
        /// Pairs are (SectorId, ListId), the same shape CalcSelection and set_sector_selections
        /// look up.
        /// </summary>
        private List<KeyValuePair<string,string>> stringList_selected_partialsector()
        {
            List<KeyValuePair<string,string>> results = new List<KeyValuePair<string,string>>();
            foreach (var s in _selected_sectorsAndLists)
            {
                if (!string.IsNullOrEmpty(s.ListId))
                {
                    results.Add(new KeyValuePair<string, string>(s.SectorId,s.ListId));
                }
            }
            return results;
        }

        /// <summary>
        /// Same split as the selected variants, applied to the non-selected nodes and used only
        /// when writing the file.
        /// </summary>
        private List<string> stringList_nonselected_entiresectors()
        {
            List<string> results = new List<string>();
            foreach (var s in _nonselected_sectorsAndLists)
            {
                if (string.IsNullOrEmpty(s.ListId))
                {
                    results.Add(s.SectorId);
                }
            }
            return results;
        }
        private List<KeyValuePair<string, string>> stringList_nonselected_partialsector()
        {
            List<KeyValuePair<string, string>> results = new List<KeyValuePair<string, string>>();
            foreach (var s in _nonselected_sectorsAndLists)
            {
                if (!string.IsNullOrEmpty(s.ListId))
                {
                    results.Add(new KeyValuePair<string, string>(s.SectorId, s.ListId));
                }
            }
            return results;
        }

        #endregion
        #region Save Qlist
        /// <summary>
        /// Writes the current selection as sectioned text: a [General] block with Type, Name, Count
        /// and the two employee bounds, then six sections holding one entry per line. Location
        /// codes keep their original case, and partial entries are written as SectorId,ListId.
        /// Example start: [General], Type: TelriZa, Name: Spring, Count: 42, EmployeeLow: 10,
        /// EmployeeHigh: 0, each on its own line. It reads the selection lists, so CalcSelection or
        /// OpenQList must have run first.
        /// </summary>
        public string GetQList(string selectionName)
        {
            string qList = string.Empty;
            // Every line ends with Environment.NewLine and no blank line is emitted, which
            // OpenQList depends on, as it stops at the first empty line.
            qList = string.Format("[General]{0}Type: TelriZa{0}Name: {1}{0}Count: {2}{0}{3}: {4}{0}{5}: {6}{0}",
                    Environment.NewLine, selectionName, LastCount, TAG_EMPLOW, EmployeeLow, TAG_EMPHIGH, EmployeeHigh);

            qList += string.Format("[SelectedLocations]{0}", Environment.NewLine);
            foreach (TelriZaLocation l in _selected_locations) 
            {
                qList += string.Format("{0}{1}",l.LocationCode,Environment.NewLine);
            }

            qList += string.Format("[SelectedEntireSectors]{0}", Environment.NewLine);
            List<string> essSectors = stringList_selected_entiresectors();
            foreach (string s in essSectors)
            {
                qList += string.Format("{0}{1}",s,Environment.NewLine);
            }
            
            qList += string.Format("[SelectedPartialSectors]{0}", Environment.NewLine);
            List<KeyValuePair<string,string>> epsSectors = stringList_selected_partialsector();
            foreach (var s in epsSectors)
            {
                // Sector and list ids are joined with a comma, which OpenQList splits on, so an id
                // containing a comma would not read back as the same pair.
                qList += string.Format("{0},{1}{2}", s.Key,s.Value,Environment.NewLine);
            }

            // OpenQList reads the non-selected sections back into lists, but only the selected
            // sections decide which nodes get ticked.
            qList += string.Format("[NonSelectedLocations]{0}", Environment.NewLine);
            foreach (TelriZaLocation l in _nonselected_locations)
            {
                qList += string.Format("{0}{1}",l.LocationCode,Environment.NewLine);
            }

            qList += string.Format("[NonSelectedEntireSectors]{0}", Environment.NewLine);
            List<string> nonEssSectors = stringList_nonselected_entiresectors();
            foreach (string s in nonEssSectors)
            {
                qList += string.Format("{0}{1}",s,Environment.NewLine);
            }

            qList += string.Format("[NonSelectedPartialSectors]{0}", Environment.NewLine);
            List<KeyValuePair<string,string>> nonEpsSectors = stringList_nonselected_partialsector();
            foreach (var s in nonEpsSectors)
            {
                qList += string.Format("{0},{1}{2}", s.Key,s.Value,Environment.NewLine);
            }

            return qList;
        }
        #endregion

        #region Open Qlist
        /// <summary>
        /// Parses text in the GetQList format from raw bytes and re-ticks both trees to match it.
        /// The employee bounds are restored from [General], while the Type, Name and Count lines
        /// are ignored. Sectors must already be built, since only nodes present in the current tree
        /// can be ticked. Entries with no matching node have no effect.
        /// </summary>
        public void OpenQList(byte[] fileContent)
        {
            _selected_locations = new List<TelriZaLocation>();
            _nonselected_locations = new List<TelriZaLocation>();
            _selected_sectorsAndLists = new List<TelriZaSector>();
            _nonselected_sectorsAndLists = new List<TelriZaSector>();

            int mode = 0;
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8.
            MemoryStream ms = new MemoryStream(fileContent);
            StreamReader reader = new StreamReader(ms);
            string line = reader.ReadLine();
            // Reading stops at the end of input or at the first empty line, so any content after a
            // blank line is ignored.
            while (!string.IsNullOrEmpty(line))
            {
                // A line starting with '[' switches the section. An unrecognised header leaves the
                // previous mode in place, and lines before any header (mode 0) are skipped.
                if (line.Substring(0,1)=="[")
                {
                    switch (line)
                    {
                        case "[General]":
                            mode=1;
                            break;
                        case "[SelectedLocations]":
                            mode=2;
                            break;
                        case "[SelectedEntireSectors]":
                            mode=3;
                            break;
                        case "[SelectedPartialSectors]":
                            mode=4;
                            break;
                        case "[NonSelectedLocations]":
                            mode=5;
                            break;
                        case "[NonSelectedEntireSectors]":
                            mode=6;
                            break;
                        case "[NonSelectedPartialSectors]":
                            mode=7;
                            break;
                    }
                    line = reader.ReadLine();
                    continue;
                }
                if (mode==1)
                {
                    _parse_general_detail(line);
                }
                if (mode == 2)
                {
                    // Only the code is kept. These nodes stand apart from the Locations tree and
                    // serve just as a list of codes to tick.
                    _selected_locations.Add(new TelriZaLocation { LocationCode = line });
                }
                if (mode == 3)
                {
                    _selected_sectorsAndLists.Add(new TelriZaSector { SectorId = line });
                }
                if (mode == 4)
                {
                    // SectorOrList splits on commas, so a line with no comma has no index 1 and
                    // throws IndexOutOfRangeException.
                    _selected_sectorsAndLists.Add(new TelriZaSector { SectorId = SectorOrList(line,0), ListId = SectorOrList(line,1) });
                }
                if (mode == 5)
                {
                    _nonselected_locations.Add(new TelriZaLocation { LocationCode = line });
                }
                if (mode == 6)
                {
                    _nonselected_sectorsAndLists.Add(new TelriZaSector { SectorId = line });
                }
                if (mode == 7)
                {
                    _nonselected_sectorsAndLists.Add(new TelriZaSector { SectorId = SectorOrList(line,0), ListId = SectorOrList(line,1) });
                }

                line = reader.ReadLine();
            }

            reader.Close();

            // Clears ticks on the top two levels of each tree before reapplying them. The Dublin
            // districts sit one level deeper, but set_location_selections assigns every leaf, so
            // they are set as well.
            foreach (TelriZaLocation l in Locations)
            {
                l.IsChecked = false;
                foreach (TelriZaLocation c in l.Children)
                {
                    c.IsChecked = false;
                }
            }
            foreach (TelriZaSector s in Sectors)
            {
                s.IsChecked = false;
                foreach (TelriZaSector sub in s.Children)
                {
                    sub.IsChecked = false;
                }
            }

            // The lists filled from the file feed the same string helpers CalcSelection uses, so
            // codes are lowercased the same way.
            List<string> selectedLocations = stringList_selected_locations();
            set_location_selections(Locations.ToList<TelriZaLocation>(), selectedLocations);
            List<string> selectedEntireSector = stringList_selected_entiresectors();
            List<KeyValuePair<string,string>> selectedPartialSector = stringList_selected_partialsector();
            set_sector_selections(Sectors.ToList<TelriZaSector>(), selectedEntireSector, selectedPartialSector);
        }

        private void _parse_general_detail(string line)
        {
            // The tag includes the colon and space that GetQList writes. Example: "EmployeeLow:
            // 25" sets EmployeeLow to 25.
            string tag = string.Format("{0}: ", TAG_EMPLOW);
            if (line.IndexOf(tag) != -1)
            {
                EmployeeLow = _parse_tag_int(line, tag);
            }
            tag = string.Format("{0}: ", TAG_EMPHIGH);
            if (line.IndexOf(tag) != -1)
            {
                EmployeeHigh = _parse_tag_int(line, tag);
            }
        }

        private int _parse_tag_int(string line, string tag)
        {
            // Takes everything after the tag's length, which assumes the tag starts the line. A
            // non-numeric or empty value gives 0, meaning no bound. A value outside the int range
            // throws OverflowException, which is not caught here.
            string tag_value = line.Substring(tag.Length, line.Length - tag.Length);
            try
            {
                return Convert.ToInt32(tag_value);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Splits on every comma and returns the piece at idx: 0 for the sector id, 1 for the list
        /// id. Any further pieces from extra commas are ignored.
        /// </summary>
        private string SectorOrList(string line, int idx)
        {
            string[] bits = line.Split(',');
            return bits[idx];
        }

        /// <summary>
        /// Ticks each leaf whose lowercased code is in selections and unticks the rest. Parents are
        /// only traversed here, never set.
        /// </summary>
        private void set_location_selections(List<TelriZaLocation> locations, List<string> selections)
        {
            foreach (var l in locations)
            {
                if (l.Children == null || l.Children.Count == 0)
                {
                    l.IsChecked = selections.Contains(l.LocationCode.ToLower());
                }
                else
                {
                    set_location_selections(l.Children.ToList<TelriZaLocation>(), selections);
                }
            }
        }

        /// <summary>
        /// A parent gets true only when its SectorId is in the entire-sector list, and then all its
        /// children are ticked too. Otherwise the parent is set false, and the recursion ticks any
        /// child whose (SectorId, ListId) pair is listed. Leaves only ever become true here,
        /// relying on the reset in OpenQList to untick the others.
        /// </summary>
        private void set_sector_selections(List<TelriZaSector> sectors, List<string> selectedEntireSectors, List<KeyValuePair<string,string>> selectedParitalSectors)
        {
            foreach (var s in sectors)
            {
                if (s.Children == null || s.Children.Count == 0)
                {
                    // a list item within a sector which is selected
                    if (selectedParitalSectors.Contains( new KeyValuePair<string,string>(s.SectorId,s.ListId)))
                    {
                        s.IsChecked = true;
                    }
                }
                else
                {
                    s.IsChecked = selectedEntireSectors.Contains(s.SectorId);
                    if ((bool)s.IsChecked)
                    {
                        s.Children.ToList<TelriZaSector>().ForEach(x => x.IsChecked = true);
                    }
                    set_sector_selections(s.Children.ToList<TelriZaSector>(), selectedEntireSectors, selectedParitalSectors);
                }
            }
        }
        #endregion
    }
}
