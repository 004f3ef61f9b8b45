/*
 * Stores a list of filters of several kinds in AidFilterSettings, converts it to and from XML with
 * XmlSerializer, and checks how combination filters refer to each other. Filters never hold one
 * another directly. A CombinationFilter lists ids, and every walk resolves those ids through
 * GetFilterByFilterId on the shared ListFilter, skipping any id that resolves to null. Loop
 * detection has a fixed order: call BeginRecursionCheck, read each HasRecursion flag, then call
 * EndRecursionCheck, because the flags stay set and are serialized in between. The redundancy
 * checks walk combinations breadth first and compare redundancy filters in pairs by incident type
 * and lane. Every class offers a FromXmlStr factory that falls back to a default instance on empty
 * or bad input, and equality operators that compare serialized XML.
 */
using Ralvero.Core.Controls.Bitmaps;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using CoreSyst = Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings.AidFilter
{
    /// <summary>
    /// Root object of the configuration. Nothing below holds a filter inside another filter. Links
    /// exist only as ids in CombinationFilter.ListFilterId, so an edit that changes an Id or
    /// removes a filter has to keep those lists in step, or the walks will treat the missing id as
    /// absent and skip it.
    /// </summary>
    [Serializable]
    public class AidFilterSettings
    {
        #region Members

        /// <summary>
        /// A public field, so XmlSerializer writes it. Each element carries the xsi:type of its
        /// runtime class, which the XmlInclude list on BaseFilter allows. Ids are not checked for
        /// uniqueness. With duplicate ids, the lookups below always return the earliest entry in
        /// list order.
        /// </summary>
        public List<BaseFilter> ListFilter = new List<BaseFilter>();

        #endregion

        #region Serialization

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves ListFilter
        /// empty, and only LoadDefaults adds the nine defaults, so a caller that builds an instance
        /// directly gets an empty configuration.
        /// </summary>
        public AidFilterSettings() { }

        /// <summary>
        /// Return an instance of AidFilterSettings with the xml string.
        /// If the string is empty, return an empty instance of AidFilterSettings.
        /// </summary>
        public static AidFilterSettings AidFilterSettingsFromXmlStr(string xmlSettings)
        {
            try
            {
                // A null or empty string returns an empty list without defaults, which is unlike
                // the failure path below.
                if (xmlSettings == null || xmlSettings == "")
                    return new AidFilterSettings();

                // A new XmlSerializer is built on every call. If the root element of the string
                // does not match AidFilterSettings, Deserialize throws, and the catch below
                // returns the defaults.
                XmlSerializer Xml_Serialize = new XmlSerializer(typeof(AidFilterSettings));
                StringReader sr = new StringReader(xmlSettings);
                AidFilterSettings changeDecs = (AidFilterSettings)Xml_Serialize.Deserialize(sr);
                // Defaults are added only when the loaded list is empty. An XML string holding
                // zero filters therefore loads as the nine default filters, while a non-empty list
                // is kept exactly as saved.
                changeDecs.LoadDefaults();
                return changeDecs;
            }
            catch
            {
                // Any deserialization error is swallowed and the nine defaults are returned, so
                // malformed XML never reaches the caller as an exception.
                AidFilterSettings aidFilterSetting = new AidFilterSettings();
                aidFilterSetting.LoadDefaults();
                return aidFilterSetting;
            }
        }

        /// <summary>
        /// Save the current object to an xml string.
        /// </summary>
        public string ToXmlString()
        {
            // The StringWriter's Encoding is UTF-16, so the XML declaration at the top of the
            // result names utf-16 whatever encoding the caller later uses to store the string.
            StringWriter wrt = new StringWriter();
            // GetType is used instead of typeof, so a subclass instance would be written under its
            // own root element name. The output of AidFilterSettingsFromXmlStr would then not read
            // it back as AidFilterSettings.
            XmlSerializer Xml_Serialize = new XmlSerializer(GetType());
            Xml_Serialize.Serialize(wrt, this);
            return wrt.ToString();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Return the first filter found in the config with the name passed as parameter
        /// </summary>
        public BaseFilter GetFilterByName(string filterName)
        {
            // The comparison is ordinal and case-sensitive. It returns null when nothing matches.
            // A null filterName matches only a filter whose FilterName was set to null, because
            // new filters start with "?".
            return ListFilter.Find(delegate(BaseFilter f) { return f.FilterName == filterName; });
        }

        /// <summary>
        /// Return the first filter found in the config with the id passed as parameter
        /// </summary>
        public BaseFilter GetFilterByFilterId(int filterId)
        {
            // Returns null for an unknown id. Every walk in this class treats that null as a
            // dangling reference and skips it instead of failing, so a combination can list ids
            // that no longer exist.
            return ListFilter.Find(delegate(BaseFilter f) { return f.Id == filterId; });
        }

        /// <summary>
        /// Vérifie qu'il n'y a pas de combinaison destructive au sein de la configuration
        /// </summary>
        public void BeginRecursionCheck()
        {
            // Every combination starts with an empty path. The return values are dropped, so
            // callers read the outcome from each HasRecursion flag until EndRecursionCheck clears
            // them.
            List<int> combinationsWithCombinationId = new List<int>();

            // Selection is by FilterType, the same test IsCombination makes. The as cast below
            // therefore relies on every filter with the COMBINATION type being a CombinationFilter
            // object.
            List<BaseFilter> combinationFilters = ListFilter.FindAll(delegate(BaseFilter b) { return b.FilterType == FilterType.COMBINATION(); });

            foreach (BaseFilter baseFilter in combinationFilters)
            {
                CombinationFilter combinationFilter = baseFilter as CombinationFilter;

                // Every root gets the same list object. CheckRecursion only reads the list it
                // receives and builds copies for its children, so the list stays empty for each
                // root and one root's walk cannot affect the next.
                CheckRecursion(combinationFilter, combinationsWithCombinationId);
            }
        }

        /// <summary>
        /// Détecte les conflits de filtre CombinationFilter récursifs
        /// </summary>
        public bool CheckRecursion(CombinationFilter combinationFilter, List<int> combinationsWithCombinationId)
        {
            // Walks nested combinations depth first and carries the ids of the combinations above
            // it on the current path. Reaching an id already on that path is a loop. Example: 1
            // holds 10 and 10 holds 1. Check(1, []) calls Check(10, [1]), which calls Check(1,
            // [1,10]). That last call returns true here, so both 10 and 1 get HasRecursion set on
            // the way back up.
            int currentId = combinationFilter.Id;

            // The test runs before any child is visited. A combination that appears twice on one
            // path therefore stops here instead of recursing again, and this return value is what
            // its caller turns into a HasRecursion flag.
            if (combinationsWithCombinationId.Contains(currentId))
                return true;

            // Children are visited in ListFilterId order. The walk returns at the first loop it
            // finds, so later siblings are not examined, and a combination reached only through
            // those later branches keeps its flag false until another root reaches it.
            foreach (int filterId in combinationFilter.ListFilterId)
            {
                // An id with no matching filter is skipped here, so dangling references never
                // count as a loop.
                BaseFilter baseFilter = GetFilterByFilterId(filterId);

                // Non-combination children cannot close a loop, because they have no ListFilterId,
                // so only combinations are followed.
                if (baseFilter != null && baseFilter.IsCombination)
                {
                    CombinationFilter subCombination = baseFilter as CombinationFilter;

                    // Each branch gets its own copy of the path. Without the copy, sibling
                    // combinations would see each other's ids and report false loops.
                    List<int> subCombinationWithCombinationList = new List<int>();
                    subCombinationWithCombinationList.AddRange(combinationsWithCombinationId);
                    subCombinationWithCombinationList.Add(currentId);

                    // A combination that is not part of a loop but contains one is also flagged.
                    // Example: 3 holds 1, while 1 and 10 hold each other. Check(3, []) calls
                    // Check(1, [3]), which calls Check(10, [3,1]), which calls Check(1, [3,1,10]).
                    // That last call returns true, so 10, 1 and 3 are all set.
                    if (CheckRecursion(subCombination, subCombinationWithCombinationList))
                    {
                        // Only combinations on a path that reaches a loop are flagged. The
                        // combination that closes the loop is flagged by its caller, not by the
                        // call that detects it.
                        combinationFilter.HasRecursion = true;

                        return true;
                    }
                }
            }

            // False means no loop was found on any branch below this combination. The flag is left
            // as it was, not reset, so only EndRecursionCheck clears flags set by an earlier run.
            return false;
        }

        /// <summary>
        /// Clean la désignation des CombinationFilter récursifs
        /// </summary>
        public void EndRecursionCheck()
        {
            // FindAll is used only for its side effect of clearing every HasRecursion flag. The
            // list it returns is discarded.
            ListFilter.FindAll(delegate(BaseFilter b)
                    {
                        // IsCombination is tested before the cast, so non-combination filters are
                        // left untouched and the cast only meets COMBINATION-typed entries.
                        if (b.IsCombination)
                        {
                            CombinationFilter combinationFilter = b as CombinationFilter;

                            if (combinationFilter.HasRecursion)
                            {
                                combinationFilter.HasRecursion = false;
                                // The true or false result only decides what goes into the
                                // discarded list. The reset of the flag has already happened by
                                // the time true is returned.
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    });
        }

        /// <summary>
        /// Vérifie qu'il n'y a pas de conflit de redondance entre les filtres à l'intérieur d'une combinaison
        /// </summary>
        public bool IsThereRedundancyConflict(CombinationFilter combinationFilterToEvaluate)
        {
            // The candidate combination is checked on its own first. Then every stored combination
            // that contains it, at any depth, is checked with the candidate in place of its stored
            // copy.
            if (isThereRedundancyConflictInCombination(combinationFilterToEvaluate, combinationFilterToEvaluate))
                return true;

            // The stored list is walked, so the stored copy of the candidate is visited as well.
            // findFilterInCombinaison matches it only if it lists its own id, which a loop-free
            // configuration never does.
            foreach (BaseFilter baseFilter in ListFilter)
            {
                if (baseFilter.IsCombination)
                {
                    CombinationFilter combinationFilter = baseFilter as CombinationFilter;

                    // Containment is judged from stored ListFilterId values, not the candidate's
                    // edited ones. A combination the user has just added the candidate to does not
                    // count until that change is stored in ListFilter.
                    if (findFilterInCombinaison(combinationFilterToEvaluate.Id, combinationFilter))
                        if (isThereRedundancyConflictInCombination(combinationFilter, combinationFilterToEvaluate))
                            return true;
                }
            }

            // Reached only when neither the candidate alone nor any stored combination enclosing
            // it has two redundancy filters sharing an incident type under the lane rule.
            return false;
        }

        /// <summary>
        /// Vérifie qu'il n'y a pas de conflit de redondance entre les filtres à l'intérieur d'une combinaison
        /// </summary>
        public bool IsThereRedundancyConflict(RedundancyFilter redundancyFilterToEvaluate)
        {
            // A redundancy filter not yet in ListFilter cannot belong to any combination, so it
            // has no conflict.
            if (GetFilterByFilterId(redundancyFilterToEvaluate.Id) == null)
                return false;

            // Only the combinations come from the stored list. The redundancy filter passed in is
            // the object whose IncTypesToFilter, EnableLaneManagement and LaneIds are compared, so
            // unsaved edits to it are what the check sees.
            foreach (BaseFilter baseFilter in ListFilter)
            {
                if (baseFilter.IsCombination)
                {
                    CombinationFilter combinationFilter = baseFilter as CombinationFilter;

                    if (findFilterInCombinaison(redundancyFilterToEvaluate.Id, combinationFilter))
                    {
                        // The queue is seeded with the combination itself so that its children get
                        // expanded inside isThereAnotherRedundancyFilterInConflict.
                        Queue<BaseFilter> queue = new Queue<BaseFilter>();
                        queue.Enqueue(combinationFilter);

                        // The stored combination is passed as the one to substitute, so no edited
                        // combination replaces anything on this path. The queue copy made for each
                        // redundancy filter starts from this combination and expands all its
                        // levels.
                        if (isThereAnotherRedundancyFilterInConflict(redundancyFilterToEvaluate, combinationFilter, queue))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie qu'il n'y a pas de conflit de redondance entre les filtres à l'intérieur d'une combinaison
        /// </summary>
        private bool isThereRedundancyConflictInCombination(CombinationFilter combinationFilter, CombinationFilter combinationFilterToEvaluate)
        {
            // Breadth-first walk over everything the combination holds at any depth. Nested
            // combinations are opened in place, so filters several levels down end up in the same
            // queue as direct children.
            Queue<BaseFilter> queue = new Queue<BaseFilter>();

            // GetFilterByFilterId returns null for an unknown id, and that null is queued as is.
            foreach (int filterId in combinationFilter.ListFilterId)
                queue.Enqueue(GetFilterByFilterId(filterId));

            while (queue.Count > 0)
            {
                BaseFilter baseFilter = queue.Dequeue();

                // Nulls come from dangling ids. They are queued as is and dropped here, rather
                // than being filtered out when they are enqueued.
                if (baseFilter == null)
                    continue;

                // Combinations are expanded, while each redundancy filter is compared against a
                // copy of what is still queued after it, so every pair is checked once and the
                // main walk keeps its own queue. Example: with queue [R11, C20, R12] where C20
                // holds R13, R11 gets a copy holding C20 and R12. C20 is expanded in that copy, so
                // R11 meets both R12 and R13.
                if (baseFilter.IsCombination)
                {
                    CombinationFilter tmp;

                    // When the queued filter has the candidate's id, the candidate object is
                    // expanded instead of the stored one. This way unsaved edits to its children
                    // are what get checked.
                    if (baseFilter.Id == combinationFilterToEvaluate.Id)
                        tmp = combinationFilterToEvaluate;
                    else
                        tmp = baseFilter as CombinationFilter;

                    // Children go to the tail of the queue, so they are visited after everything
                    // already queued, one nesting level at a time.
                    foreach (int filterId in tmp.ListFilterId)
                        queue.Enqueue(GetFilterByFilterId(filterId));
                }
                else if (baseFilter.IsRedundancy)
                    if (isThereAnotherRedundancyFilterInConflict(baseFilter as RedundancyFilter, combinationFilterToEvaluate, new Queue<BaseFilter>(queue)))
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Vérifie si il y a un autre filtre de redondance à l'intérieur de la queue qui posera un conflit avec le filtre donné est dans une combinaison quelquonque
        /// </summary>
        private bool isThereAnotherRedundancyFilterInConflict(RedundancyFilter redundancyFilterToEvaluate, CombinationFilter combinationFilterToEvaluate, Queue<BaseFilter> queue)
        {
            // Drains the queue it is given and expands combinations into it as it goes. Callers
            // that still need their queue must pass a copy, as
            // isThereRedundancyConflictInCombination does.
            while (queue.Count > 0)
            {
                BaseFilter baseFilter = queue.Dequeue();

                if (baseFilter == null)
                    continue;

                if (baseFilter.IsCombination)
                {
                    CombinationFilter tmp;

                    // The same substitution as in isThereRedundancyConflictInCombination. When the
                    // id matches the candidate combination, its edited ListFilterId is expanded
                    // instead of the stored one.
                    if (baseFilter.Id == combinationFilterToEvaluate.Id)
                        tmp = combinationFilterToEvaluate;
                    else
                        tmp = baseFilter as CombinationFilter;

                    foreach (int filterId in tmp.ListFilterId)
                        queue.Enqueue(GetFilterByFilterId(filterId));
                }
                else if (baseFilter.IsRedundancy)
                {
                    // A filter is never compared with itself, so a combination listing the same
                    // redundancy id twice is not a conflict.
                    if (redundancyFilterToEvaluate.Id != baseFilter.Id)
                    {
                        RedundancyFilter subRedundancyFilter = baseFilter as RedundancyFilter;

                        // Every incident type of the queued filter is looked up in the candidate's
                        // list. List.Contains uses the IncType Equals method, and the first shared
                        // type decides the result.
                        foreach (Aid.IncType incType in subRedundancyFilter.IncTypesToFilter)
                        {
                            if (redundancyFilterToEvaluate.IncTypesToFilter.Contains(incType))
                            {
                                // Two redundancy filters conflict when they share an incident type
                                // and either side has lane management off. With lane management on
                                // for both, they conflict only if they also share a lane id.
                                // Example: both filter STOP_F, one with lanes {1,2} and the other
                                // with {2} gives a conflict; {1} against {3} does not.
                                if (!subRedundancyFilter.EnableLaneManagement || !redundancyFilterToEvaluate.EnableLaneManagement)
                                    return true;
                                else
                                    foreach (int laneId in subRedundancyFilter.LaneIds)
                                        if (redundancyFilterToEvaluate.LaneIds.Contains(laneId))
                                            return true;
                            }
                        }
                    }
                }
            }

            // False after the whole queue is drained means no other redundancy filter in reach
            // shares an incident type with the candidate under the lane rule above.
            return false;
        }

        /// <summary>
        /// Recherche le filterId passé en parametre dans de manière récurcive à l'intérieur d'une combinaison
        /// </summary>
        private bool findFilterInCombinaison(int filterId, CombinationFilter combinationFilter)
        {
            // Searches nested combinations by recursion with no path tracking. It only returns on
            // a configuration that BeginRecursionCheck has found free of loops.
            foreach (int combinationFilterIdToEvaluate in combinationFilter.ListFilterId)
            {
                // Direct children are tested by id first, so a match at the top level returns
                // before any nested combination is opened.
                if (combinationFilterIdToEvaluate == filterId)
                    return true;
                else
                {
                    // A dangling id or a non-combination child ends the search on that branch.
                    // Only combinations are searched further.
                    BaseFilter baseFilter = GetFilterByFilterId(combinationFilterIdToEvaluate);

                    if (baseFilter != null && baseFilter.IsCombination && findFilterInCombinaison(filterId, baseFilter as CombinationFilter))
                        return true;
                }
            }

            return false;
        }
        #endregion

        #region Operator Overloading

        /// <summary>
        /// Operators are static and are chosen by the compile-time types of the operands. Two
        /// AidFilterSettings values typed as object therefore compare by reference, not through
        /// this method.
        /// </summary>
        public static bool operator ==(AidFilterSettings a, AidFilterSettings b)
        {
            // The casts to object force reference comparison. Comparing a and b directly would
            // call this operator again without end.
            if (a != (object)null && b == (object)null)
                return false;
            if (a == (object)null && b != (object)null)
                return false;
            if (a == (object)null && b == (object)null)
                return true;

            // Equality is by serialized XML, so every public field and property counts, including
            // list order and HasRecursion. Each call builds an XmlSerializer and two strings.
            return a.ToXmlString() == b.ToXmlString();
        }

        /// <summary>
        /// Mirrors operator == with each result inverted, so a != b always equals !(a == b). Both
        /// call ToXmlString twice when neither side is null.
        /// </summary>
        public static bool operator !=(AidFilterSettings a, AidFilterSettings b)
        {
            if (a != (object)null && b == (object)null)
                return true;
            if (a == (object)null && b != (object)null)
                return true;
            if (a == (object)null && b == (object)null)
                return false;

            return a.ToXmlString() != b.ToXmlString();
        }

        /// <summary>
        /// Unlike the operators, this accepts any object. An argument of another type throws
        /// InvalidCastException inside the try, and the catch turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null)
                    return false;

                return this.ToXmlString() == ((AidFilterSettings)obj).ToXmlString();
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Load Defaults
        /// <summary>
        /// AidFilterSettingsFromXmlStr calls this after every successful load and on failure. An
        /// empty saved list therefore cannot survive a round trip through that method.
        /// </summary>
        public void LoadDefaults()
        {
            // A partial list is never topped up. Defaults apply only when no filter exists at all.
            if (ListFilter.Count == 0)
            {
                // Add order sets list order, and GetFilterByName and GetFilterByFilterId return
                // the first match.
                ListFilter.Add(Combination1());
                ListFilter.Add(Combination2());
                ListFilter.Add(DoubleStopF());
                ListFilter.Add(DoubleStopC());
                ListFilter.Add(DoubleWrongWay());
                ListFilter.Add(DoubleSlowVeh());
                ListFilter.Add(DoubleDebris());
                ListFilter.Add(On2CamsWrongWay());
                ListFilter.Add(On2CamsSlowVehicle());
            }
        }

        /// <summary>
        /// Groups the seven single defaults, ids 3 to 9. Each call returns a new object, so a
        /// caller can edit the result without changing what later calls return.
        /// </summary>
        public static CombinationFilter Combination1()
        {
            return new CombinationFilter()
            {
                FilterName = "Combination1",
                Id = 1,
                IsLastFilter = true,
                ListFilterId = { 3, 4, 5, 6, 7, 8, 9 },
                HasRecursion = false
            };
        }

        /// <summary>
        /// Starts with an empty ListFilterId, so it holds no filters. AllFilterAvailable returns
        /// true for it, and the recursion and redundancy walks find nothing inside it.
        /// </summary>
        public static CombinationFilter Combination2()
        {
            return new CombinationFilter()
            {
                FilterName = "Combination2",
                Id = 2,
                IsLastFilter = true,
                HasRecursion = false
            };
        }

        /// <summary>
        /// Elimination default on STOP_F: both camera ranges are 0 with the current camera
        /// included, NegTimeRangeMSec is 5000 and PosTimeRangeMSec is 0, and it triggers on STOP_F
        /// or STOP_C once. Its Id 3 is listed in Combination1.
        /// </summary>
        public static EliminationFilter DoubleStopF()
        {
            // The braces form of TriggerAlarms calls Add on the list created by the field
            // initializer. It does not assign a new list, and the same applies to ListFilterId in
            // Combination1.
            return new EliminationFilter()
            {
                FilterName = "DoubleStopF",
                Id = 3,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.STOP_F(),
                NegCameraRange = 0,
                PosCameraRange = 0,
                IncludeThisCameraInRange = true,
                OnGoingState = false,
                NegTimeRangeMSec = 5000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.STOP_F(), Aid.IncType.STOP_C() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest
            };
        }

        /// <summary>
        /// Same values as DoubleStopF except the filtered type, STOP_C, and Id 4. Both filters
        /// trigger on the same pair, STOP_F and STOP_C.
        /// </summary>
        public static EliminationFilter DoubleStopC()
        {
            return new EliminationFilter()
            {
                FilterName = "DoubleStopC",
                Id = 4,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.STOP_C(),
                NegCameraRange = 0,
                PosCameraRange = 0,
                IncludeThisCameraInRange = true,
                OnGoingState = false,
                NegTimeRangeMSec = 5000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.STOP_F(), Aid.IncType.STOP_C() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest
            };
        }

        /// <summary>
        /// Same layout as the two stop filters, but it filters and triggers only on WRONGWAY, with
        /// Id 5.
        /// </summary>
        public static EliminationFilter DoubleWrongWay()
        {
            return new EliminationFilter()
            {
                FilterName = "DoubleWrongWay",
                Id = 5,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.WRONGWAY(),
                NegCameraRange = 0,
                PosCameraRange = 0,
                IncludeThisCameraInRange = true,
                OnGoingState = false,
                NegTimeRangeMSec = 5000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.WRONGWAY() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest
            };
        }

        /// <summary>
        /// The only elimination default with OnGoingState set to true. Otherwise it is laid out
        /// like DoubleWrongWay, for SLOWVEH with Id 6.
        /// </summary>
        public static EliminationFilter DoubleSlowVeh()
        {
            return new EliminationFilter()
            {
                FilterName = "DoubleSlowVeh",
                Id = 6,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.SLOWVEH(),
                NegCameraRange = 0,
                PosCameraRange = 0,
                IncludeThisCameraInRange = true,
                OnGoingState = true,
                NegTimeRangeMSec = 5000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.SLOWVEH() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest
            };
        }

        /// <summary>
        /// Has the longest elimination window among the defaults, 10000 ms, and the widest trigger
        /// list, three types: STOP_F, STOP_C and DEBRIS.
        /// </summary>
        public static EliminationFilter DoubleDebris()
        {
            return new EliminationFilter()
            {
                FilterName = "DoubleDebris",
                Id = 7,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.DEBRIS(),
                NegCameraRange = 0,
                PosCameraRange = 0,
                IncludeThisCameraInRange = true,
                OnGoingState = false,
                NegTimeRangeMSec = 10000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.STOP_F(), Aid.IncType.STOP_C(), Aid.IncType.DEBRIS() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest
            };
        }

        /// <summary>
        /// A confirmation default. It sets PosCameraRange to 1 with the current camera excluded and
        /// a 30000 ms negative window. It uses AlwaysFalse when the range is not complete, where
        /// the elimination defaults use MatchBest.
        /// </summary>
        public static ConfirmationFilter On2CamsWrongWay()
        {
            return new ConfirmationFilter()
            {
                FilterName = "On2CamsWrongWay",
                Id = 8,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.WRONGWAY(),
                NegCameraRange = 0,
                PosCameraRange = 1,
                IncludeThisCameraInRange = false,
                OnGoingState = true,
                NegTimeRangeMSec = 30000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.WRONGWAY() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.AlwaysFalse
            };
        }

        /// <summary>
        /// The counterpart of On2CamsWrongWay on the other side: NegCameraRange is 1 and
        /// PosCameraRange is 0, with a 45000 ms negative window and SLOWVEH only.
        /// </summary>
        public static ConfirmationFilter On2CamsSlowVehicle()
        {
            return new ConfirmationFilter()
            {
                FilterName = "On2CamsSlowVehicle",
                Id = 9,
                IsLastFilter = true,
                EnableLaneMgtIncToFilter = false,
                IncTypeToFilter = Aid.IncType.SLOWVEH(),
                NegCameraRange = 1,
                PosCameraRange = 0,
                IncludeThisCameraInRange = false,
                OnGoingState = true,
                NegTimeRangeMSec = 45000,
                PosTimeRangeMSec = 0,
                EnableLaneMgtTriggerAlarms = false,
                DiscardFilteredIncidents = false,
                TriggerAlarms = { Aid.IncType.SLOWVEH() },
                TriggerOccurence = 1,
                TriggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.AlwaysFalse
            };
        }

        #endregion

        #region class BaseFilter (Base) + EliminationFilter + ConfirmationFilter (inherit)
        /// <summary>
        /// Each XmlInclude lets XmlSerializer read and write that subtype inside
        /// List&lt;BaseFilter&gt; and through BaseFilterFromXmlStr. Dropping one makes serializing
        /// that subtype fail.
        /// </summary>
        [Serializable()]
        [XmlInclude(typeof(EliminationConfirmationFilter))]
        [XmlInclude(typeof(CombinationFilter))]
        [XmlInclude(typeof(EliminationFilter))]
        [XmlInclude(typeof(ConfirmationFilter))]
        [XmlInclude(typeof(CalendarFilter))]
        [XmlInclude(typeof(CreationFilter))]
        [XmlInclude(typeof(RedundancyFilter))]
        public class BaseFilter
        {
            #region Constructor

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. Each subclass constructor
            /// runs it first and then sets its own FilterType.
            /// </summary>
            public BaseFilter()
            { }

            /// <summary>
            /// Return an instance of BaseFilter with the xml string.
            /// If the string is empty, return an instance of BaseFilter with default values.
            /// </summary>
            public static BaseFilter BaseFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    // Unlike AidFilterSettingsFromXmlStr, the empty path and the failure path
                    // return the same thing: a plain BaseFilter with type COMBINATION, Id 0 and
                    // name "?".
                    if (xmlSettings == null || xmlSettings == "")
                        return new BaseFilter();

                    // Deserializing as BaseFilter still yields the derived type named by xsi:type,
                    // thanks to the XmlInclude list. Any failure returns a plain BaseFilter.
                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(BaseFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    BaseFilter result = (BaseFilter)Xml_Serialize.Deserialize(sr);
                    return result;
                }
                catch
                {
                    BaseFilter baseFilter = new BaseFilter();
                    return baseFilter;
                }
            }
            #endregion

            #region Properties

            /// <summary>
            /// Each PROP_ constant holds the name of the property next to it. Renaming the property
            /// without the constant breaks anything that looks the property up by name.
            /// </summary>
            public const string PROP_FilterType = "FilterType";

            /// <summary>
            /// A plain BaseFilter reports COMBINATION. Each subtype constructor overwrites this
            /// value.
            /// </summary>
            FilterType _filterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.COMBINATION();
            /// <summary>
            /// The property has a public setter, so XmlSerializer writes it and sets it again on
            /// load after the constructor has run. A FilterType stored in the XML therefore
            /// overrides the value the subtype constructor chose.
            /// </summary>
            public FilterType FilterType
            {
                get
                {
                    return _filterType;
                }
                set
                {
                    _filterType = value;
                }
            }

            public const string PROP_Id = "Id";
            int _id;
            /// <summary>
            /// A plain int with no range or uniqueness check. Combinations point at filters only
            /// through this value.
            /// </summary>
            public int Id
            {
                get
                {
                    return _id;
                }
                set
                {
                    _id = value;
                }
            }

            public const string PROP_FilterName = "FilterName";
            /// <summary>
            /// "?" is what a filter reports until a name is set, including the plain BaseFilter
            /// returned by BaseFilterFromXmlStr on bad input.
            /// </summary>
            string _filterName = "?";
            public string FilterName
            {
                get
                {
                    return _filterName;
                }
                set
                {
                    _filterName = value;
                }
            }

            public const string PROP_IsLastFilter = "IsLastFilter";
            /// <summary>
            /// Defaults to true, and every default filter built in this class also sets it to true
            /// explicitly.
            /// </summary>
            bool _isLastFilter = true;
            public bool IsLastFilter
            {
                get
                {
                    return _isLastFilter;
                }
                set
                {
                    _isLastFilter = value;
                }
            }

            public const string PROP_Comment = "Comment";
            /// <summary>
            /// Read-only, so XmlSerializer skips it. The text never appears in saved XML and plays
            /// no part in the XML-based equality.
            /// </summary>
            public string Comment
            {
                get
                {
                    // The text comes from ToString, so each subtype's override supplies its own
                    // parameter summary.
                    return this.ToString();
                }
            }

            public const string PROP_IsEliminationOrConfirmation = "IsEliminationOrConfirmation";
            /// <summary>
            /// True for the ELIMINATION and CONFIRMATION types. EliminationConfirmationFilter
            /// starts as ELIMINATION, so instances of that class count as well.
            /// </summary>
            public bool IsEliminationOrConfirmation
            {
                get
                {
                    if (this.FilterType == Ralvero.Core.Types.Settings.AidFilter.FilterType.CONFIRMATION() || this.FilterType == Ralvero.Core.Types.Settings.AidFilter.FilterType.ELIMINATION())
                        return true;
                    else
                        return false;
                }
            }

            public const string PROP_IsCombination = "IsCombination";
            /// <summary>
            /// Tests FilterType, not the runtime class. The walks in AidFilterSettings cast to
            /// CombinationFilter right after this test, so they depend on the two agreeing.
            /// </summary>
            public bool IsCombination
            {
                get
                {
                    if (this.FilterType == Ralvero.Core.Types.Settings.AidFilter.FilterType.COMBINATION())
                        return true;
                    else
                        return false;
                }
            }

            public const string PROP_IsCalendar = "IsCalendar";
            public bool IsCalendar
            {
                get
                {
                    if (this.FilterType == Ralvero.Core.Types.Settings.AidFilter.FilterType.CALENDAR())
                        return true;
                    else
                        return false;
                }
            }

            /// <summary>
            /// Used by the redundancy checks to choose which queued filters get compared. Like the
            /// other Is properties it is read-only, so it is left out of the XML, and unlike them
            /// it has no PROP_ constant.
            /// </summary>
            public bool IsRedundancy
            {
                get
                {
                    if (this.FilterType == Ralvero.Core.Types.Settings.AidFilter.FilterType.REDUNDANCY())
                        return true;
                    else
                        return false;
                }
            }

            /// <summary>
            /// A read-only Bitmap, so it is not serialized and does not affect equality. Every read
            /// calls Bitmaps.Buttons.GetBmpDelete again, so each read returns whatever that call
            /// returns.
            /// </summary>
            public Bitmap ImgDelete
            {
                get
                {
                    return Bitmaps.Buttons.GetBmpDelete();
                }
            }

            public const string PROP_IMGDEL = "ImgDelete";

            /// <summary>
            /// Same shape as ImgDelete, backed by GetBmpEdit.
            /// </summary>
            public Bitmap ImgEdit
            {
                get
                {
                    return Bitmaps.Buttons.GetBmpEdit();
                }
            }

            public const string PROP_IMGEDIT = "ImgEdit";
            #endregion

            #region Operator Overloading

            /// <summary>
            /// Each subclass redeclares this pair so that operands typed as that subclass bind to
            /// an operator of the same type. All of them give the same result, because each
            /// compares ToXmlString output after the same three null cases.
            /// </summary>
            public static bool operator ==(BaseFilter a, BaseFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(BaseFilter a, BaseFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    // A DBNull argument, such as an empty data-grid cell, compares unequal. Any
                    // other type fails the cast and the catch returns false.
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((BaseFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

            #region ToString
            /// <summary>
            /// For Id 12 and name "Cal" this gives "12 Cal (" followed by FilterType's text and
            /// ")". Every subclass declared here overrides ToString, so Comment shows this form
            /// only for a plain BaseFilter.
            /// </summary>
            public override string ToString()
            {
                return this.Id.ToString() + " " + this.FilterName + " (" + this.FilterType.ToString() + ")";
            }
            #endregion

            #region Serialization
            /// <summary>
            /// Save the current object to an xml string.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter wrt = new StringWriter();
                // GetType serializes the runtime subtype, so a filter's XML carries that subtype's
                // fields.
                XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                // Because the serializer is built for the runtime type, the root element is named
                // after the subtype. Filters of different classes therefore never produce equal
                // XML, even with identical shared fields.
                Xml_Serialize.Serialize(wrt, this);
                return wrt.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Shared base for elimination and confirmation filters. It carries all of their settings,
        /// while the two subclasses add only their FilterType and their own XML and equality entry
        /// points.
        /// </summary>
        [Serializable()]
        [XmlInclude(typeof(EliminationFilter))]
        [XmlInclude(typeof(ConfirmationFilter))]
        public class EliminationConfirmationFilter : BaseFilter
        {
            #region class TriggerCondition
            /// <summary>
            /// XmlSerializer writes these values by member name, and TriggerConditionFromString
            /// parses them by name. Renaming a member therefore changes the saved format and the
            /// parsing together.
            /// </summary>
            public enum TriggerCondition
            {
                AlwaysTrue = 0,
                MatchBest = 1,
                AlwaysFalse = 2,
            }

            public TriggerCondition TriggerConditionFromString(string strTriggerCondition)
            {
                // Walks the enum by value from AlwaysTrue (0) to AlwaysFalse (2), so the values
                // must stay contiguous. A null or unknown string gives MatchBest.
                for (TriggerCondition index = TriggerCondition.AlwaysTrue; index <= TriggerCondition.AlwaysFalse; index++)
                    if (strTriggerCondition == index.ToString())
                        return index;

                return TriggerCondition.MatchBest;
            }
            #endregion

            #region Constructor
            public EliminationConfirmationFilter()
            {
                // ELIMINATION is the default for the shared base. EliminationFilter and
                // ConfirmationFilter set their own type after this runs.
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.ELIMINATION();
            }

            /// <summary>
            /// Return an instance of EliminationConfirmationFilter with the xml string.
            /// If the string is empty, return an instance of EliminationConfirmationFilter with default values.
            /// </summary>
            public static EliminationConfirmationFilter EliminationConfirmationFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    // On empty or bad input this returns a plain EliminationConfirmationFilter of
                    // type ELIMINATION. Through the XmlInclude list on this class, XML carrying an
                    // xsi:type of EliminationFilter or ConfirmationFilter comes back as that
                    // subtype.
                    if (xmlSettings == null || xmlSettings == "")
                        return new EliminationConfirmationFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(EliminationConfirmationFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    EliminationConfirmationFilter result = (EliminationConfirmationFilter)Xml_Serialize.Deserialize(sr);
                    return result;
                }
                catch
                {
                    EliminationConfirmationFilter eliminationFilter = new EliminationConfirmationFilter();
                    return eliminationFilter;
                }
            }
            #endregion

            #region ToString FilterElimination
            /// <summary>
            /// This text becomes Comment for both subclasses. IncFiltered uses IncType's
            /// ToLanguageString, while IncToTrigger uses the plain ToString of each type, so the
            /// two parts can spell the same type differently. TriggerCondition prints the enum
            /// name, for example MatchBest.
            /// </summary>
            public override string ToString()
            {
                StringBuilder parameters = new StringBuilder("");

                parameters.Append("IncFiltered=\"" + this.IncTypeToFilter.ToLanguageString() + "\"");
                parameters.Append(", PosReach=\"" + this.PosCameraRange.ToString() + "\"");
                parameters.Append(", NegReach=\"" + this.NegCameraRange.ToString() + "\"");
                parameters.Append(", IncludeCurrentCamera=\"" + this.IncludeThisCameraInRange.ToString() + "\"");
                // The printed value is the stored millisecond count; the label is kept as written.
                parameters.Append(", PosTimeRangeSec=\"" + this.PosTimeRangeMSec.ToString() + "\"");
                parameters.Append(", NegTimeRangeSec=\"" + this.NegTimeRangeMSec.ToString() + "\"");
                parameters.Append(", Trigger=\"" + this.TriggerOccurence.ToString() + "\"");
                parameters.Append(", TriggerCondition=\"" + this.TriggerConditionIfRangeNotComplete.ToString() + "\"");

                string incTostrore = "";

                // Joins incident types with commas and no spaces, for example "STOP_F,STOP_C". An
                // empty list gives "".
                for (int i = 0; i < this.TriggerAlarms.Count; i++)
                {
                    if (i > 0)
                        incTostrore = incTostrore + "," + this.TriggerAlarms[i].ToString();
                    else
                        incTostrore = this.TriggerAlarms[i].ToString();
                }

                parameters.Append(", IncToTrigger=\"" + incTostrore + "\"");

                return parameters.ToString();
            }
            #endregion

            #region Operator Overloading

            /// <summary>
            /// Gives the same answer the BaseFilter operator would, since both compare ToXmlString
            /// output. It exists so that two EliminationConfirmationFilter operands bind here.
            /// </summary>
            public static bool operator ==(EliminationConfirmationFilter a, EliminationConfirmationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(EliminationConfirmationFilter a, EliminationConfirmationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((EliminationConfirmationFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            #endregion

            #region Properties
            /// <summary>
            /// A public field, so XmlSerializer writes it. IncToFilterLaneIds is stored and
            /// serialized whether this flag is true or false.
            /// </summary>
            public bool EnableLaneMgtIncToFilter = false;

            /// <summary>
            /// None of the defaults in this class sets lanes, so they save with an empty list.
            /// </summary>
            public List<int> IncToFilterLaneIds = new List<int>();

            /// <summary>
            /// A null list gives "". Otherwise the ids are joined with commas, for example {1,3}
            /// gives "1,3".
            /// </summary>
            public string IncToFilterLanes()
            {
                string strLanes = string.Empty;

                if (IncToFilterLaneIds == null) return strLanes;

                // The separator depends on whether the string is still empty, not on i. Because an
                // int's ToString is never empty, this gives the same result as testing i > 0.
                for (int i = 0; i < IncToFilterLaneIds.Count; i++)
                {
                    if (strLanes == string.Empty)
                        strLanes += IncToFilterLaneIds[i].ToString();
                    else
                        strLanes += "," + IncToFilterLaneIds[i].ToString();
                }
                return strLanes;
            }

            /// <summary>
            /// A new filter starts with the DoubleStopF settings except for OnGoingState, which
            /// starts true, and TriggerAlarms, which starts empty. The name "?" and Id 0 come from
            /// BaseFilter.
            /// </summary>
            public Aid.IncType IncTypeToFilter = Aid.IncType.STOP_F();

            public int NegCameraRange = 0;

            public int PosCameraRange = 0;

            public bool IncludeThisCameraInRange = true;

            public bool OnGoingState = true; // if the filter is not valid at the offset p_nSource of the incident

            /// <summary>
            /// Both time ranges are int milliseconds, so 5000 stands for five seconds.
            /// </summary>
            public int NegTimeRangeMSec = 5000;

            public int PosTimeRangeMSec = 0;

            public bool EnableLaneMgtTriggerAlarms = false;

            public List<int> TriggerAlarmsLaneIds = new List<int>();

            /// <summary>
            /// Joins TriggerAlarmsLaneIds the same way IncToFilterLanes joins its list: null gives
            /// "" and {4,5} gives "4,5".
            /// </summary>
            public string TriggerAlarmLanes()
            {
                string strLanes = string.Empty;

                if (TriggerAlarmsLaneIds == null) return strLanes;

                for (int i = 0; i < TriggerAlarmsLaneIds.Count; i++)
                {
                    if (strLanes == string.Empty)
                        strLanes += TriggerAlarmsLaneIds[i].ToString();
                    else
                        strLanes += "," + TriggerAlarmsLaneIds[i].ToString();
                }

                return strLanes;
            }

            /// <summary>
            /// XML and ToString both keep the list order. Duplicates are allowed and are printed
            /// once for each occurrence.
            /// </summary>
            public List<Aid.IncType> TriggerAlarms = new List<Aid.IncType>();

            public int TriggerOccurence = 1; // The filter will be true if there is at least 1 of these incidents

            public bool DiscardFilteredIncidents = false; // Discard an incident if it is filtered by the filter

            public TriggerCondition TriggerConditionIfRangeNotComplete = TriggerCondition.MatchBest; // if not enough camera is present (see Negative Camera Range and Positive Camera Range) , define a condition to be valid or not.
            #endregion
        }

        /// <summary>
        /// Adds only its FilterType and its own XML and equality entry points. Every setting lives
        /// in EliminationConfirmationFilter.
        /// </summary>
        [Serializable()]
        public class EliminationFilter : EliminationConfirmationFilter
        {

            public EliminationFilter()
            {
                // Runs after the base constructor, which has already set ELIMINATION, so this
                // writes the same value a second time.
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.ELIMINATION();
            }

            /// <summary>
            /// Return an instance of EliminationFilter with the xml string.
            /// If the string is empty, return an instance of EliminationFilter with default values.
            /// </summary>
            public static EliminationFilter EliminationFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new EliminationFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(EliminationFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    EliminationFilter result = (EliminationFilter)Xml_Serialize.Deserialize(sr);
                    return result;
                }
                catch
                {
                    EliminationFilter eliminationFilter = new EliminationFilter();
                    return eliminationFilter;
                }
            }

            #region Operator Overloading

            public static bool operator ==(EliminationFilter a, EliminationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(EliminationFilter a, EliminationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            /// <summary>
            /// There is no DBNull test here, unlike in the sibling classes. A DBNull argument fails
            /// the cast instead, and the catch still returns false, so the result is the same.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null)
                        return false;

                    return this.ToXmlString() == ((EliminationFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion
        }

        /// <summary>
        /// Differs from EliminationFilter only by its CONFIRMATION type. The defaults
        /// On2CamsWrongWay and On2CamsSlowVehicle are built from this class.
        /// </summary>
        [Serializable()]
        public class ConfirmationFilter : EliminationConfirmationFilter
        {
            public ConfirmationFilter()
            {
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.CONFIRMATION();
            }

            /// <summary>
            /// Return an instance of ConfirmationFilter with the xml string.
            /// If the string is empty, return an instance of ConfirmationFilter with default values.
            /// </summary>
            public static ConfirmationFilter ConfirmationFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new ConfirmationFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(ConfirmationFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    ConfirmationFilter result = (ConfirmationFilter)Xml_Serialize.Deserialize(sr);
                    return result;
                }
                catch
                {
                    ConfirmationFilter confirmationFilter = new ConfirmationFilter();
                    return confirmationFilter;
                }
            }

            #region Operator Overloading

            public static bool operator ==(ConfirmationFilter a, ConfirmationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(ConfirmationFilter a, ConfirmationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((ConfirmationFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

        }
        #endregion

        #region class CombinationFilter
        /// <summary>
        /// Has no settings of its own besides the ids of the filters it groups. Members, including
        /// other combinations, are found through AidFilterSettings.GetFilterByFilterId.
        /// </summary>
        [Serializable()]
        public class CombinationFilter : BaseFilter
        {
            #region Constructor
            public CombinationFilter()
            {
                // Sets the same COMBINATION type that BaseFilter already starts with.
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.COMBINATION();
            }

            /// <summary>
            /// Return an instance of CombinationFilter with the xml string.
            /// If the string is empty, return an instance of CombinationFilter with default values.
            /// </summary>
            public static CombinationFilter CombinationFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new CombinationFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(CombinationFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    CombinationFilter combinationFilter = (CombinationFilter)Xml_Serialize.Deserialize(sr);
                    return combinationFilter;
                }
                catch
                {
                    CombinationFilter combinationFilter = new CombinationFilter();
                    return combinationFilter;
                }
            }
            #endregion

            #region ToString
            /// <summary>
            /// Example: ListFilterId {3,4,5} gives FilterIDs'="3,4,5", and an empty list gives
            /// FilterIDs'="". The ids are printed without their names.
            /// </summary>
            public override string ToString()
            {
                StringBuilder parameters = new StringBuilder("");

                string incTostrore = "";

                for (int i = 0; i < this.ListFilterId.Count; i++)
                {
                    if (i > 0)
                        incTostrore = incTostrore + "," + this.ListFilterId[i].ToString();
                    else
                        incTostrore = this.ListFilterId[i].ToString();
                }

                parameters.Append("FilterIDs'=\"" + incTostrore + "\"");

                return parameters.ToString();
            }
            #endregion

            #region Operator Overloading
            public static bool operator ==(CombinationFilter a, CombinationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(CombinationFilter a, CombinationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((CombinationFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

            /// <summary>
            /// HasRecursion is a public property, so XmlSerializer writes it out. While a check has
            /// a flag set, ToXmlString and every equality operator see the filter as different.
            /// </summary>
            private bool _hasRecursion;
            public bool HasRecursion
            {
                get { return _hasRecursion; }
                set { _hasRecursion = value; }
            }

            /// <summary>
            /// Holds ids, not objects, so saving a combination writes only numbers. The order is
            /// kept, and it sets the order in which the recursion and redundancy walks visit
            /// children. The same id may appear more than once.
            /// </summary>
            public List<int> ListFilterId = new List<int>();

            /// <summary>
            /// Verify that all filter composing the CombinationFilter exist
            /// </summary>
            public bool AllFilterAvailable(List<BaseFilter> availableFilter)
            {
                bool isAvailable = true;

                // Stops at the first id missing from availableFilter. An empty ListFilterId
                // returns true.
                for (int i = 0; i < this.ListFilterId.Count && isAvailable; i++)
                {
                    // Reset before each id, so the id counts as found only if the inner loop hits
                    // a match. The outer loop's condition then stops at the first miss. Example:
                    // {3,99} against the defaults finds 3, misses 99 and returns false.
                    isAvailable = false;

                    foreach (BaseFilter baseFilter in availableFilter)
                    {
                        if (this.ListFilterId[i] == baseFilter.Id)
                        {
                            isAvailable = true;
                            break;
                        }
                    }
                }

                return isAvailable;
            }
        }
        #endregion

        #region class CalendarFilter
        [Serializable()]
        public class CalendarFilter : BaseFilter
        {
            #region Classes
            #region Class Period
            /// <summary>
            /// Year, Month, Week and Day are what PeriodFromString parses back. PeriodCount is not
            /// a period: SetPeriod ignores it, and ToString(Period) and ToXMLValueString return ""
            /// for both Day and PeriodCount, since no day list belongs to either.
            /// </summary>
            public enum Period
            {
                Year,
                Month,
                Week,
                Day,
                PeriodCount
            }
            #endregion

            #region Class Time
            /// <summary>
            /// Plain hours, minutes and seconds with no range check. SetTime(25, 70, 0) is stored
            /// exactly as given.
            /// </summary>
            [Serializable()]
            public class Time
            {
                public Time()
                { }

                /// <summary>
                /// Assigns the three fields as given, with no validation.
                /// </summary>
                public void SetTime(int hour, int min, int sec)
                {
                    this.Hours = hour;
                    this.Minutes = min;
                    this.Seconds = sec;
                }

                /// <summary>
                /// Return an instance of Time with the xml string.
                /// If the string is empty, return an instance of Time with default values.
                /// </summary>
                public static Time TimeFromXmlStr(string xmlSettings)
                {
                    try
                    {
                        if (xmlSettings == null || xmlSettings == "")
                            return new Time();

                        XmlSerializer Xml_Serialize = new XmlSerializer(typeof(Time));
                        StringReader sr = new StringReader(xmlSettings);
                        Time time = (Time)Xml_Serialize.Deserialize(sr);
                        return time;
                    }
                    catch
                    {
                        Time time = new Time();
                        return time;
                    }
                }

                /// <summary>
                /// Save the current object to an xml string.
                /// </summary>
                public string ToXmlString()
                {
                    StringWriter wrt = new StringWriter();
                    XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                    Xml_Serialize.Serialize(wrt, this);
                    return wrt.ToString();
                }

                /// <summary>
                /// Public fields, so XmlSerializer writes each one as an element. All three default
                /// to 0.
                /// </summary>
                public int Hours;
                public int Minutes;
                public int Seconds;
            }
            #endregion

            #region Class DayToApply
            /// <summary>
            /// Keeps three independent day lists, one for Week, one for Month and one for Year. A
            /// Period argument picks which list ToString(Period), ToXMLValueString and SetPeriod
            /// work on, and CalendarFilter passes its PeriodUnit.
            /// </summary>
            [Serializable()]
            public class DayToApply
            {

                public DayToApply()
                { }

                /// <summary>
                /// Return an instance of DayToApply with the xml string.
                /// If the string is empty, return an instance of DayToApply with default values.
                /// </summary>
                public static DayToApply DayToApplyFromXmlStr(string xmlSettings)
                {
                    try
                    {
                        if (xmlSettings == null || xmlSettings == "")
                            return new DayToApply();

                        XmlSerializer Xml_Serialize = new XmlSerializer(typeof(DayToApply));
                        StringReader sr = new StringReader(xmlSettings);
                        DayToApply dayToApply = (DayToApply)Xml_Serialize.Deserialize(sr);
                        return dayToApply;
                    }
                    catch
                    {
                        DayToApply dayToApply = new DayToApply();
                        return dayToApply;
                    }
                }

                /// <summary>
                /// Save the current object to an xml string.
                /// </summary>
                public string ToXmlString()
                {
                    StringWriter wrt = new StringWriter();
                    XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                    Xml_Serialize.Serialize(wrt, this);
                    return wrt.ToString();
                }

                public override string ToString()
                {
                    string toReturn = "";

                    // Each non-empty list is followed by a tag naming it, for example
                    // "Monday;Friday;(DaysOfWeek)".
                    if (DaysOfWeek.Count > 0)
                    {
                        foreach (DayOfWeek day in DaysOfWeek)
                        {
                            toReturn = toReturn + day.ToString() + ";";
                        }

                        toReturn += "(DaysOfWeek)";
                    }

                    if (DaysOfMonth.Count > 0)
                    {
                        foreach (int day in DaysOfMonth)
                        {
                            toReturn = toReturn + day.ToString() + ";";
                        }

                        toReturn += "(DaysOfMonth)";
                    }

                    if (DaysOfYear.Count > 0)
                    {
                        foreach (MonthDay day in DaysOfYear)
                        {
                            toReturn = toReturn + day.ToString() + ";";
                        }

                        toReturn += "(DaysOfYear)";
                    }

                    return toReturn;
                }

                #region Class MonthDay
                /// <summary>
                /// Month and Day are plain ints with no calendar check, so 2/30 or month 13 are
                /// stored as given.
                /// </summary>
                [Serializable()]
                public class MonthDay
                {

                    public MonthDay()
                    { }

                    public void SetMonthDay(int month, int day)
                    {
                        this.Month = month;
                        this.Day = day;
                    }

                    /// <summary>
                    /// Return an instance of MonthDay with the xml string.
                    /// If the string is empty, return an instance of MonthDay with default values.
                    /// </summary>
                    public static MonthDay MonthDayFromXmlStr(string xmlSettings)
                    {
                        try
                        {
                            if (xmlSettings == null || xmlSettings == "")
                                return new MonthDay();

                            XmlSerializer Xml_Serialize = new XmlSerializer(typeof(MonthDay));
                            StringReader sr = new StringReader(xmlSettings);
                            MonthDay monthDay = (MonthDay)Xml_Serialize.Deserialize(sr);
                            return monthDay;
                        }
                        catch
                        {
                            MonthDay monthDay = new MonthDay();
                            return monthDay;
                        }
                    }

                    /// <summary>
                    /// Save the current object to an xml string.
                    /// </summary>
                    public string ToXmlString()
                    {
                        StringWriter wrt = new StringWriter();
                        XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                        Xml_Serialize.Serialize(wrt, this);
                        return wrt.ToString();
                    }

                    public override string ToString()
                    {
                        // Writes day first, for example Month 3 and Day 14 give "14/3".
                        return Day.ToString() + "/" + Month.ToString();
                    }

                    public int Month;
                    public int Day;
                }
                #endregion

                #region Methods

                /// <summary>
                /// These membership tests read the raw lists and ignore any Period, so a day counts
                /// even when it sits in a list for a period the filter is not using.
                /// </summary>
                public bool IsDayOfWeek(DayOfWeek day)
                {
                    return DaysOfWeek.Contains(day);
                }

                public bool IsDayOfMonth(int day)
                {
                    return DaysOfMonth.Contains(day);
                }

                public bool IsDayOfYear(int month, int day)
                {
                    // True when any entry matches both month and day. Duplicates do not matter.
                    if (DaysOfYear.Find(delegate(MonthDay d) { return d.Month == month && d.Day == day; }) != null)
                        return true;
                    else
                        return false;
                }

                /// <summary>
                /// True only when all three day lists are empty.
                /// </summary>
                public bool IsEmpty()
                {
                    bool isEmpty = true;

                    if (this.DaysOfWeek.Count > 0)
                        isEmpty = false;

                    if (this.DaysOfMonth.Count > 0)
                        isEmpty = false;

                    if (this.DaysOfYear.Count > 0)
                        isEmpty = false;

                    return isEmpty;
                }

                /// <summary>
                /// The readable form. Example: DaysOfMonth {1,15} under Period.Month gives "1st,
                /// 15th". DaysOfYear holding month 3, day 14 under Period.Year gives "14th of
                /// March".
                /// </summary>
                public string ToString(Period period)
                {
                    string toRtn = "";

                    switch (period)
                    {
                        case Period.Week:
                            foreach (DayOfWeek day in this.DaysOfWeek)
                            {
                                if (toRtn == "")
                                    toRtn += day.ToString();
                                else
                                    toRtn += ", " + day.ToString();
                            }
                            break;
                        case Period.Month:
                            foreach (int day in this.DaysOfMonth)
                            {
                                if (toRtn == "")
                                    toRtn += this.DayOfMonthStr(day);
                                else
                                    toRtn += ", " + this.DayOfMonthStr(day);
                            }
                            break;
                        // Each year entry combines the day suffix with the month name. A month
                        // outside 1 to 12 leaves only the day part, for example "5th".
                        case Period.Year:
                            foreach (MonthDay day in this.DaysOfYear)
                            {
                                if (toRtn == "")
                                    toRtn += this.DayOfMonthStr(day.Day) + this.DayOfYearStr(day.Month);
                                else
                                    toRtn += ", " + this.DayOfMonthStr(day.Day) + this.DayOfYearStr(day.Month);
                            }
                            break;
                    }

                    return toRtn;
                }

                /// <summary>
                /// This is the compact form: commas without spaces, and year days written
                /// month-day, for example "3-14". ToString(Period) writes ", " and "14th of March"
                /// instead.
                /// </summary>
                public string ToXMLValueString(Period period)
                {
                    string toRtn = "";

                    switch (period)
                    {
                        case Period.Week:
                            foreach (DayOfWeek day in this.DaysOfWeek)
                            {
                                if (toRtn == "")
                                    toRtn += day.ToString();
                                else
                                    toRtn += "," + day.ToString();
                            }
                            break;
                        case Period.Month:
                            foreach (int day in this.DaysOfMonth)
                            {
                                if (toRtn == "")
                                    toRtn += day.ToString();
                                else
                                    toRtn += "," + day.ToString();
                            }
                            break;
                        // Example: entries 3/14 and 12/25 give "3-14,12-25". This is the form
                        // CalendarFilter.ToString prints as DayToApply.
                        case Period.Year:
                            foreach (MonthDay day in this.DaysOfYear)
                            {
                                if (toRtn == "")
                                    toRtn += day.Month.ToString() + "-" + day.Day.ToString();
                                else
                                    toRtn += "," + day.Month.ToString() + "-" + day.Day.ToString();
                            }
                            break;
                    }

                    return toRtn;
                }

                /// <summary>
                /// Only 1, 2 and 3 get their own suffix, so 21 gives "21th" and 22 gives "22th".
                /// </summary>
                string DayOfMonthStr(int d)
                {
                    string value = d.ToString();
                    switch (d)
                    {
                        case 1:
                            value += "st";
                            break;
                        case 2:
                            value += "nd";
                            break;
                        case 3:
                            value += "rd";
                            break;
                        default:
                            value += "th";
                            break;
                    }
                    return value;
                }

                /// <summary>
                /// A month outside 1 to 12 gives "".
                /// </summary>
                string DayOfYearStr(int month)
                {
                    string value = "";

                    switch (month)
                    {
                        case 1:
                            value = " of January";
                            break;
                        case 2:
                            value = " of February";
                            break;
                        case 3:
                            value = " of March";
                            break;
                        case 4:
                            value = " of April";
                            break;
                        case 5:
                            value = " of May";
                            break;
                        case 6:
                            value = " of June";
                            break;
                        case 7:
                            value = " of July";
                            break;
                        case 8:
                            value = " of August";
                            break;
                        case 9:
                            value = " of September";
                            break;
                        case 10:
                            value = " of October";
                            break;
                        case 11:
                            value = " of November";
                            break;
                        case 12:
                            value = " of December";
                            break;

                    }

                    return value;
                }

                /// <summary>
                /// Clears only the list for the given period and keeps the others. Day and
                /// PeriodCount change nothing.
                /// </summary>
                public void SetPeriod(Period period)
                {
                    switch (period)
                    {
                        case Period.Week:
                            // A new list is assigned instead of Clear being called. Code that
                            // still holds the old list keeps its contents.
                            this.DaysOfWeek = new List<DayOfWeek>();
                            break;
                        case Period.Month:
                            this.DaysOfMonth = new List<int>();
                            break;
                        case Period.Year:
                            this.DaysOfYear = new List<MonthDay>();
                            break;
                        default:
                            break;
                    }
                }

                #endregion

                /// <summary>
                /// Uses System.DayOfWeek, which XmlSerializer writes by member name, for example
                /// Monday.
                /// </summary>
                public List<DayOfWeek> DaysOfWeek = new List<DayOfWeek>();

                public List<int> DaysOfMonth = new List<int>();

                public List<MonthDay> DaysOfYear = new List<MonthDay>();
            }
            #endregion
            #endregion

            #region Constructor

            public CalendarFilter()
            {
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.CALENDAR();
            }

            /// <summary>
            /// Return an instance of CalendarFilter with the xml string.
            /// If the string is empty, return an instance of CalendarFilter with default values.
            /// </summary>
            public static CalendarFilter CalendarFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new CalendarFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(CalendarFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    CalendarFilter calendarFilter = (CalendarFilter)Xml_Serialize.Deserialize(sr);
                    return calendarFilter;
                }
                catch
                {
                    CalendarFilter calendarFilter = new CalendarFilter();
                    return calendarFilter;
                }
            }

            #endregion

            #region ToString

            /// <summary>
            /// Example output begins IncFiltered="STOP_F,DEBRIS" when those are the types, followed
            /// by the time, period and day parts. EnableLaneManagement prints "True" or "False",
            /// and LaneID prints the ids joined by commas.
            /// </summary>
            public override string ToString()
            {
                StringBuilder parameters = new StringBuilder("");

                parameters.Append("IncFiltered=\"" + this.IncTypesToString() + "\"");
                parameters.Append(", StartTime=\"" + this.StartTime.ToString() + "\"");
                parameters.Append(", EndTime=\"" + this.EndTime.ToString() + "\"");
                parameters.Append(", Period=\"" + this.PeriodUnit.ToString() + "\"");
                // The day list is printed in the form for the current PeriodUnit only. Days stored
                // under other periods are not shown.
                parameters.Append(", DayToApply=\"" + this.ApplyDay.ToXMLValueString(this.PeriodUnit).ToString() + "\"");
                parameters.Append(", EnableLaneManagement=\"" + this.EnableLaneManagement.ToString() + "\"");
                parameters.Append(", LaneID=\"" + this.LanesToString() + "\"");
                parameters.Append(", LaneType=\"" + this.LaneType.ToString() + "\"");

                return parameters.ToString();
            }

            #endregion

            #region Operator Overloading
            public static bool operator ==(CalendarFilter a, CalendarFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(CalendarFilter a, CalendarFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((CalendarFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

            #region Methods
            public Period PeriodFromString(string strPeriod)
            {
                // PeriodCount is left out of the loop. An unknown name gives Day, and a null
                // string throws NullReferenceException.
                for (Period period = Period.Year; period <= Period.Day; period++)
                {
                    // String.Equals is ordinal and case-sensitive, so "month" does not match Month
                    // and the method falls through to Day.
                    if (strPeriod.Equals(period.ToString()))
                        return period;
                }

                return Period.Day;
            }

            public Mask.LaneType LaneTypeFromString(string strLaneType)
            {
                // Relies on the LANETYPE values running contiguously from LANE up to LANETYPE_COUNT. An unknown
                // name gives NA, and a null string throws.
                for (Mask.LaneType.LANETYPE lt = Mask.LaneType.LANETYPE.LANE; lt < Mask.LaneType.LANETYPE.LANETYPE_COUNT; lt++)
                {
                    // Each match builds a new LaneType from the enum value instead of returning a
                    // shared instance.
                    if (strLaneType.Equals(lt.ToString()))
                        return new Mask.LaneType(lt);
                }

                return Mask.LaneType.NA();
            }

            /// <summary>
            /// Uses IncType.ToString for every entry. EliminationConfirmationFilter uses
            /// ToLanguageString for its single filtered type, so the two classes can print the same
            /// type differently.
            /// </summary>
            public string IncTypesToString()
            {
                string incTypes = string.Empty;

                if (IncTypesToFilter == null) return incTypes;

                for (int i = 0; i < IncTypesToFilter.Count; i++)
                {
                    if (incTypes == string.Empty)
                        incTypes += IncTypesToFilter[i].ToString();
                    else
                        incTypes += "," + IncTypesToFilter[i].ToString();
                }

                return incTypes;
            }

            /// <summary>
            /// Example: LaneIds {2,4} gives "2,4", and a null list gives "".
            /// </summary>
            public string LanesToString()
            {
                string lanes = string.Empty;

                if (LaneIds == null) return lanes;

                for (int i = 0; i < LaneIds.Count; i++)
                {
                    if (lanes == string.Empty)
                        lanes += LaneIds[i].ToString();
                    else
                        lanes += "," + LaneIds[i].ToString();
                }

                return lanes;
            }

            public bool IsAllInc()
            {
                bool isAllInc = false;
                // Matches on _incType, so any instance carrying the ALL value counts, not only the
                // ALL object itself.
                if (this.IncTypesToFilter.Find(delegate(Aid.IncType type) { return type._incType == Aid.IncType.ALL()._incType; }) != null)
                    isAllInc = true;

                return isAllInc;
            }

            #endregion

            /// <summary>
            /// Stored next to LaneIds and LaneType. The lane list is saved and printed whether this
            /// flag is true or false.
            /// </summary>
            public bool EnableLaneManagement = false;

            public List<Aid.IncType> IncTypesToFilter = new List<Aid.IncType>();

            /// <summary>
            /// StartTime and EndTime are separate objects, and nothing here requires StartTime to
            /// come before EndTime.
            /// </summary>
            public Time StartTime = new Time();

            public Time EndTime = new Time();

            /// <summary>
            /// Day by default. A new filter's ToString therefore shows DayToApply="" even when day
            /// lists hold entries, because no list belongs to Day.
            /// </summary>
            public Period PeriodUnit = Period.Day;

            public DayToApply ApplyDay = new DayToApply();

            public List<int> LaneIds = new List<int>();

            /// <summary>
            /// Starts as NA, the same value LaneTypeFromString returns for a name it does not know.
            /// </summary>
            public Mask.LaneType LaneType = Mask.LaneType.NA();
        }
        #endregion

        #region class RedundancyFilter
        /// <summary>
        /// Holds incident types, an Interval and lanes. AidFilterSettings.IsThereRedundancyConflict
        /// compares these fields between redundancy filters that sit in the same combination tree.
        /// </summary>
        [Serializable()]
        public class RedundancyFilter : BaseFilter
        {
            #region Classes
            #region Class TimeR
            /// <summary>
            /// Same fields and methods as CalendarFilter.Time, kept as its own type.
            /// </summary>
            [Serializable()]
            public class TimeR
            {
                public TimeR()
                { }

                public void SetTimeR(int hour, int min, int sec)
                {
                    this.Hours = hour;
                    this.Minutes = min;
                    this.Seconds = sec;
                }

                /// <summary>
                /// Return an instance of TimeR with the xml string.
                /// If the string is empty, return an instance of TimeR with default values.
                /// </summary>
                public static TimeR TimeRFromXmlStr(string xmlSettings)
                {
                    try
                    {
                        if (xmlSettings == null || xmlSettings == "")
                            return new TimeR();

                        XmlSerializer Xml_Serialize = new XmlSerializer(typeof(TimeR));
                        StringReader sr = new StringReader(xmlSettings);
                        TimeR timeR = (TimeR)Xml_Serialize.Deserialize(sr);
                        return timeR;
                    }
                    catch
                    {
                        TimeR timeR = new TimeR();
                        return timeR;
                    }
                }

                /// <summary>
                /// Save the current object to an xml string.
                /// </summary>
                public string ToXmlString()
                {
                    StringWriter wrt = new StringWriter();
                    XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                    Xml_Serialize.Serialize(wrt, this);
                    return wrt.ToString();
                }

                /// <summary>
                /// All three default to 0, so a new filter has a zero Interval.
                /// </summary>
                public int Hours;
                public int Minutes;
                public int Seconds;
            }
            #endregion
            #endregion

            #region Constructor

            public RedundancyFilter()
            {
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.REDUNDANCY();
            }

            /// <summary>
            /// Return an instance of RedundancyFilter with the xml string.
            /// If the string is empty, return an instance of RedundancyFilter with default values.
            /// </summary>
            public static RedundancyFilter RedundancyFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new RedundancyFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(RedundancyFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    RedundancyFilter redundancyFilter = (RedundancyFilter)Xml_Serialize.Deserialize(sr);
                    return redundancyFilter;
                }
                catch
                {
                    RedundancyFilter redundancyFilter = new RedundancyFilter();
                    return redundancyFilter;
                }
            }
            #endregion

            #region ToString
            /// <summary>
            /// Example: types {STOP_F}, lane management on and lanes {1,2} give
            /// IncFiltered="STOP_F", the Interval part, EnableLaneManagement="True" and
            /// LaneID="1,2".
            /// </summary>
            public override string ToString()
            {
                StringBuilder parameters = new StringBuilder("");

                parameters.Append("IncFiltered=\"" + this.IncTypesToString() + "\"");
                parameters.Append(", Interval=\"" + this.Interval.ToString() + "\"");
                parameters.Append(", EnableLaneManagement=\"" + this.EnableLaneManagement.ToString() + "\"");
                parameters.Append(", LaneID=\"" + this.LanesToString() + "\"");

                return parameters.ToString();
            }
            #endregion

            #region Operator Overloading
            public static bool operator ==(RedundancyFilter a, RedundancyFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(RedundancyFilter a, RedundancyFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((RedundancyFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

            #region Methods
            /// <summary>
            /// Joins the same way as CalendarFilter.IncTypesToString, with commas and no spaces.
            /// </summary>
            public string IncTypesToString()
            {
                string incTypes = string.Empty;

                if (IncTypesToFilter == null) return incTypes;

                for (int i = 0; i < IncTypesToFilter.Count; i++)
                {
                    if (incTypes == string.Empty)
                        incTypes += IncTypesToFilter[i].ToString();
                    else
                        incTypes += "," + IncTypesToFilter[i].ToString();
                }

                return incTypes;
            }

            public string LanesToString()
            {
                string lanes = string.Empty;

                if (LaneIds == null) return lanes;

                for (int i = 0; i < LaneIds.Count; i++)
                {
                    if (lanes == string.Empty)
                        lanes += LaneIds[i].ToString();
                    else
                        lanes += "," + LaneIds[i].ToString();
                }
                return lanes;
            }

            public bool IsAllInc()
            {
                bool isAllInc = false;
                if (this.IncTypesToFilter.Find(delegate(Aid.IncType type) { return type._incType == Aid.IncType.ALL()._incType; }) != null)
                    isAllInc = true;

                return isAllInc;
            }
            #endregion

            /// <summary>
            /// Read by isThereAnotherRedundancyFilterInConflict to decide whether LaneIds are
            /// compared at all.
            /// </summary>
            public bool EnableLaneManagement = false;

            /// <summary>
            /// The redundancy check works only through membership in this list. A filter with an
            /// empty list never conflicts with anything.
            /// </summary>
            public List<Aid.IncType> IncTypesToFilter = new List<Aid.IncType>();

            /// <summary>
            /// A TimeR object that XmlSerializer writes as a nested element named Interval.
            /// </summary>
            public TimeR Interval = new TimeR();

            public List<int> LaneIds = new List<int>();
        }
        #endregion

        #region class CreationFilter
        /// <summary>
        /// Holds MacroCondition text, a list of MicroCondition entries, an OutputInc and two
        /// whole-second delays. Its micro conditions also have an attribute-based XML form through
        /// LoadFromXml and ToXmlNode.
        /// </summary>
        [Serializable()]
        public class CreationFilter : BaseFilter
        {
            #region MicroCondition
            /// <summary>
            /// Repeats the elimination and confirmation settings under lower-case field names and
            /// adds measure fields: value, op, periodSec and measureTypes. It has two XML forms,
            /// the XmlSerializer form from ToXmlString and the attribute form from ToXmlNode.
            /// </summary>
            [Serializable()]
            public class MicroCondition
            {
                public const string OperatorGreaterThanOrEqual = "GreaterThanOrEqual";

                public const string OperatorLessThanOrEqual = "LessThanOrEqual";

                /// <summary>
                /// The element name that ToXmlNode gives each micro condition. The CFG_ATTR_
                /// constants that follow are the attribute names shared by LoadFromXml and
                /// ToXmlNode.
                /// </summary>
                public const string CFG_NODE_MICRO = "MicroCondition";

                const string CFG_ATTR_NAME = "Name";

                const string CFG_ATTR_NEGCAMERARANGE = "NegCameraRange";

                const string CFG_ATTR_POSCAMERARANGE = "PosCameraRange";

                const string CFG_ATTR_INCLUDETHISCAMERA = "IncludeThisCamera";

                const string CFG_ATTR_ONGOINGSTATE = "OngoingState";

                const string CFG_ATTR_NEGTIMERANGEMSEC = "NegTimeRangeMSec";

                const string CFG_ATTR_POSTIMERANGEMSEC = "PosTimeRangeMSec";

                const string CFG_ATTR_TRIGGER_DISCARD_FILTEREDINC = "TriggerDiscardFilteredInc";

                const string CFG_ATTR_TRIGGER_ENABLELANE = "TriggerEnableLane";

                const string CFG_ATTR_TRIGGER_LANEIDS = "TriggerLaneIds";

                const string CFG_ATTR_TRIGGERINCIDENTS = "TriggerIncidents";

                const string CFG_ATTR_TRIGGEROCCURENCE = "TriggerOccurence";

                const string CFG_ATTR_TRIGGERCONDITIONIFRANGENOTCOMPLETE = "TriggerConditionIfRangeNotComplete";

                const string CFG_ATTR_MEASUREVALUE = "Value";

                const string CFG_ATTR_OPERATOR = "Operator";

                const string CFG_ATTR_PERIOD = "Period";

                const string CFG_ATTR_MEASURETYPES = "MeasureTypes";

                const string CFG_ATTR_TYPE = "Type";

                /// <summary>
                /// Written by name to the Type attribute and matched by name in LoadFromXml. COUNT
                /// only bounds that loop.
                /// </summary>
                public enum ConditionType
                {
                    incident,
                    measures,
                    COUNT
                }

                /// <summary>
                /// Also written and read by name. COUNT bounds the loop in LoadFromXml and is never
                /// assigned to op there.
                /// </summary>
                public enum Operator
                {
                    LessThan,
                    GreaterThan,
                    LessThanEqual,
                    GreaterThanEqual,
                    Equal,
                    NotEqual,
                    COUNT
                }

                /// <summary>
                /// Works the same way as EliminationConfirmationFilter.TriggerConditionFromString:
                /// it relies on contiguous values 0 to 2, and a null or unknown string gives
                /// MatchBest.
                /// </summary>
                public EliminationConfirmationFilter.TriggerCondition TriggerConditionFromString(string strTriggerCondition)
                {
                    for (EliminationConfirmationFilter.TriggerCondition index = EliminationConfirmationFilter.TriggerCondition.AlwaysTrue; index <= EliminationConfirmationFilter.TriggerCondition.AlwaysFalse; index++)
                        if (strTriggerCondition == index.ToString())
                            return index;

                    return EliminationConfirmationFilter.TriggerCondition.MatchBest;
                }

                /// <summary>
                /// Has no initializer, so a new MicroCondition starts with the enum's zero value,
                /// incident.
                /// </summary>
                public ConditionType type;

                public string name = "?";

                /// <summary>
                /// These defaults match EliminationConfirmationFilter's: camera ranges 0, the
                /// current camera included, ongoing state true, a 5000 ms negative window, 0 ms
                /// positive, one occurrence and MatchBest.
                /// </summary>
                public int negCameraRange = 0;

                public int posCameraRange = 0;

                public bool includeThisCameraInRange = true;

                public bool onGoingState = true;

                public int negTimeRangeMSec = 5000;

                public int posTimeRangeMSec = 0;

                public bool discardFilteredIncidents = false;

                public bool enableLaneMgt = false;

                public List<int> laneIds = new List<int>();

                public List<Aid.IncType> triggerAlarms = new List<Aid.IncType>();

                public int triggerOccurence = 1;

                public EliminationConfirmationFilter.TriggerCondition triggerConditionIfRangeNotComplete = EliminationConfirmationFilter.TriggerCondition.MatchBest;

                /// <summary>
                /// A value of -1 marks a measure value not yet set.
                /// </summary>
                public float value = -1.0f;

                public Operator op = Operator.Equal;

                /// <summary>
                /// Whole seconds read from the Period attribute. No unit conversion is done on read
                /// or write.
                /// </summary>
                public int periodSec = 0;

                /// <summary>
                /// Filled by LoadFromXml from the comma-separated MeasureTypes attribute, and
                /// written back with each entry's ToString.
                /// </summary>
                public List<Imp.Measure.CT_MeasureType> measureTypes = new List<Imp.Measure.CT_MeasureType>();

                /// <summary>
                /// Read-only wrappers over fields. XmlSerializer writes the lower-case public
                /// fields and skips Name and Comment.
                /// </summary>
                public string Name
                {
                    get
                    {
                        return this.name;
                    }
                }

                public string Comment
                {
                    get
                    {
                        return this.ToString();
                    }
                }

                /// <summary>
                /// Return an instance of MicroCondition with the xml string.
                /// If the string is empty, return an instance of MicroCondition with default values.
                /// </summary>
                public static MicroCondition MicroConditionFromXmlStr(string xmlSettings)
                {
                    try
                    {
                        if (xmlSettings == null || xmlSettings == "")
                            return new MicroCondition();

                        XmlSerializer Xml_Serialize = new XmlSerializer(typeof(MicroCondition));
                        StringReader sr = new StringReader(xmlSettings);
                        MicroCondition result = (MicroCondition)Xml_Serialize.Deserialize(sr);
                        return result;
                    }
                    catch
                    {
                        MicroCondition eliminationFilter = new MicroCondition();
                        return eliminationFilter;
                    }
                }

                /// <summary>
                /// Save the current object to an xml string.
                /// </summary>
                public string ToXmlString()
                {
                    // The XmlSerializer form, which differs from the attribute form ToXmlNode
                    // builds. LoadFromXml reads only the attribute form.
                    StringWriter wrt = new StringWriter();
                    XmlSerializer Xml_Serialize = new XmlSerializer(this.GetType());
                    Xml_Serialize.Serialize(wrt, this);
                    return wrt.ToString();
                }

                /// <summary>
                /// Each attribute is read in its own try block, so a missing or unparsable
                /// attribute keeps the field's current value. The method always returns true.
                /// </summary>
                public bool LoadFromXml(XmlNode nodeMicroCondition)
                {
                    try { this.name = CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_NAME); }
                    catch { }
                    // bool.Parse accepts True or False in any letter case, which matches the
                    // bool.ToString text that ToXmlNode writes.
                    try { this.onGoingState = bool.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_ONGOINGSTATE)); }
                    catch { }
                    try { this.negCameraRange = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_NEGCAMERARANGE)); }
                    catch { }
                    try { this.posCameraRange = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_POSCAMERARANGE)); }
                    catch { }
                    try { this.includeThisCameraInRange = bool.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_INCLUDETHISCAMERA)); }
                    catch { }
                    try { this.negTimeRangeMSec = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_NEGTIMERANGEMSEC)); }
                    catch { }
                    try { this.posTimeRangeMSec = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_POSTIMERANGEMSEC)); }
                    catch { }

                    try
                    {
                        // An unknown or absent type keeps the current value, which is incident
                        // unless it was already set.
                        for (ConditionType conditionType = ConditionType.incident; conditionType < ConditionType.COUNT; conditionType++)
                        {
                            // The attribute is read again on each pass of the loop, and the first
                            // ConditionType name that matches it wins.
                            if (conditionType.ToString() == CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TYPE))
                            {
                                this.type = conditionType;
                                break;
                            }
                        }
                    }
                    catch { }

                    try
                    {
                        // Parsed incidents are appended to triggerAlarms, not substituted for it,
                        // and ALL is skipped. Loading twice into the same object duplicates
                        // entries.
                        string[] incArray = CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGERINCIDENTS).Split(',');
                        foreach (string sInc in incArray)
                        {
                            // Each comma-separated piece is given to the IncType constructor as
                            // is, without trimming.
                            Aid.IncType inc = new Aid.IncType(sInc);
                            if (inc != Aid.IncType.ALL())
                                this.triggerAlarms.Add(inc);
                        }
                    }
                    catch { }
                    try { this.enableLaneMgt = bool.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGER_ENABLELANE)); }
                    catch { }
                    try { this.discardFilteredIncidents = bool.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGER_DISCARD_FILTEREDINC)); }
                    catch { }
                    try
                    {
                        string xmlLaneIds = CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGER_LANEIDS);

                        // The lane list is replaced only when the attribute has text. A bad number
                        // partway through leaves the ids parsed before it.
                        if (xmlLaneIds != null && xmlLaneIds != "")
                        {
                            this.laneIds = new List<int>();
                            // The text is split on the comma character. Spaces around an id are
                            // accepted, because int.Parse allows leading and trailing white space
                            // by default.
                            foreach (string s in xmlLaneIds.Split(Convert.ToChar(",")))
                            {
                                laneIds.Add(int.Parse(s));
                            }
                        }
                    }
                    catch { }
                    try { this.triggerOccurence = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGEROCCURENCE)); }
                    catch { }
                    // TriggerConditionFromString does not throw on a bad name, so unknown text
                    // sets MatchBest instead of keeping the current value.
                    try { this.triggerConditionIfRangeNotComplete = this.TriggerConditionFromString(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_TRIGGERCONDITIONIFRANGENOTCOMPLETE)); }
                    catch { }
                    // float.Parse and value.ToString in ToXmlNode both use the current culture, so
                    // a file round-trips only under a culture with the same decimal separator.
                    try { this.value = float.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_MEASUREVALUE)); }
                    catch { }
                    try
                    {
                        string xmlOperator = CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_OPERATOR);
                        // Has no break, so every name is compared. An unknown name keeps Equal.
                        for (Operator o = Operator.LessThan; o < Operator.COUNT; o++)
                        {
                            if (o.ToString() == xmlOperator)
                            {
                                this.op = o;
                            }
                        }
                    }
                    catch { }
                    try { this.periodSec = int.Parse(CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_PERIOD)); }
                    catch { }
                    try
                    {
                        // Measure types are also appended, and an absent attribute leaves the list
                        // as it was.
                        string[] measureTypesArray = CoreSyst.xml.XML_ATTR_Get(nodeMicroCondition, MicroCondition.CFG_ATTR_MEASURETYPES).Split(',');
                        foreach (string str in measureTypesArray)
                        {
                            // Each piece goes to the CT_MeasureType constructor untrimmed, so "a,
                            // b" passes " b" with its leading space.
                            Imp.Measure.CT_MeasureType type = new Imp.Measure.CT_MeasureType(str);
                            this.measureTypes.Add(type);
                        }
                    }
                    catch { }
                    return true;
                }

                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Writes the same attribute names that LoadFromXml reads, so the two must
                    // change together.
                    XmlNode nodeMicro =  CoreSyst.xml.XML_NODE_Create(xmlDoc, MicroCondition.CFG_NODE_MICRO);
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_NAME, this.name));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_NEGCAMERARANGE, this.negCameraRange.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_POSCAMERARANGE, this.posCameraRange.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_INCLUDETHISCAMERA, this.includeThisCameraInRange.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_ONGOINGSTATE, this.onGoingState.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_NEGTIMERANGEMSEC, this.negTimeRangeMSec.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_POSTIMERANGEMSEC, this.posTimeRangeMSec.ToString()));

                    // The trigger incident join has its own try. If it throws, the node is
                    // returned without a TriggerIncidents attribute, and LoadFromXml then leaves
                    // triggerAlarms unchanged.
                    try
                    {
                        string incToStrore = "";

                        for (int i = 0; i < this.triggerAlarms.Count; i++)
                        {
                            if (i > 0)
                                incToStrore = incToStrore + "," + this.triggerAlarms[i].ToString();
                            else
                                incToStrore = this.triggerAlarms[i].ToString();
                        }
                        CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGERINCIDENTS, incToStrore));
                    }
                    catch { }

                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGER_ENABLELANE, this.enableLaneMgt.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGER_DISCARD_FILTEREDINC, this.discardFilteredIncidents.ToString()));
                    // Lanes are written through TriggerAlarmLanes, in the same comma form that
                    // LoadFromXml splits.
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGER_LANEIDS, this.TriggerAlarmLanes()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGEROCCURENCE, this.triggerOccurence.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TRIGGERCONDITIONIFRANGENOTCOMPLETE, this.triggerConditionIfRangeNotComplete.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_MEASUREVALUE, this.value.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_OPERATOR, this.op.ToString()));
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_PERIOD, this.periodSec.ToString()));
                    // Type is written near the end here but read near the start by LoadFromXml.
                    // Order does not matter, because each attribute is read by its name.
                    CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_TYPE, this.type.ToString()));
                    try
                    {
                        string measureTypes = "";

                        for (int i = 0; i < this.measureTypes.Count; i++)
                        {
                            if (i > 0)
                                measureTypes = measureTypes + "," + this.measureTypes[i].ToString();
                            else
                                measureTypes = this.measureTypes[i].ToString();
                        }
                        CoreSyst.xml.XML_NODE_AppendAttribute(nodeMicro, CoreSyst.xml.XML_ATTR_Create(xmlDoc, MicroCondition.CFG_ATTR_MEASURETYPES, measureTypes));
                    }
                    catch { }
                    return nodeMicro;
                }

                /// <summary>
                /// Same join as EliminationConfirmationFilter.TriggerAlarmLanes, over this class's
                /// laneIds field. Its output is what ToXmlNode writes to TriggerLaneIds.
                /// </summary>
                public string TriggerAlarmLanes()
                {
                    string strLanes = string.Empty;

                    if (this.laneIds == null) return strLanes;

                    for (int i = 0; i < this.laneIds.Count; i++)
                    {
                        if (strLanes == string.Empty)
                            strLanes += this.laneIds[i].ToString();
                        else
                            strLanes += "," + this.laneIds[i].ToString();
                    }

                    return strLanes;
                }

                /// <summary>
                /// Compares camera ranges, time windows, trigger count, range condition and trigger
                /// incidents. Name, type, ongoing state, lanes, discard flag and measure settings
                /// are ignored.
                /// </summary>
                public bool IsSimilarTo(MicroCondition filterToCheck)
                {
                    if (this.includeThisCameraInRange != filterToCheck.includeThisCameraInRange)
                        return false;

                    if (this.negCameraRange != filterToCheck.negCameraRange)
                        return false;

                    if (this.negTimeRangeMSec != filterToCheck.negTimeRangeMSec)
                        return false;

                    if (this.posCameraRange != filterToCheck.posCameraRange)
                        return false;

                    if (this.posTimeRangeMSec != filterToCheck.posTimeRangeMSec)
                        return false;

                    if (this.triggerConditionIfRangeNotComplete != filterToCheck.triggerConditionIfRangeNotComplete)
                        return false;

                    if (this.triggerOccurence != filterToCheck.triggerOccurence)
                        return false;

                    // A filterToCheck with fewer alarms is rejected before any lookup, while one
                    // with more alarms is allowed.
                    if (filterToCheck.triggerAlarms.Count < this.triggerAlarms.Count)
                        return false;

                    // Looks up each of filterToCheck's first this.triggerAlarms.Count alarms in
                    // this list, so the check runs in one direction only.
                    for (int i = 0; i < this.triggerAlarms.Count; i++)
                        if (this.triggerAlarms.Find(delegate(Aid.IncType incType) { return incType._incType == filterToCheck.triggerAlarms[i]._incType; }) == null)
                            return false;
                        
                    return true;
                }

                public override string ToString()
                {
                    StringBuilder parameters = new StringBuilder("");

                    // Output starts with ", " because, unlike the other ToString overrides, no
                    // leading field comes first.
                    parameters.Append(", PosReach=\"" + this.posCameraRange.ToString() + "\"");
                    parameters.Append(", NegReach=\"" + this.negCameraRange.ToString() + "\"");
                    parameters.Append(", IncludeCurrentCamera=\"" + this.includeThisCameraInRange.ToString() + "\"");
                    parameters.Append(", PosTimeRangeSec=\"" + this.posTimeRangeMSec.ToString() + "\"");
                    parameters.Append(", NegTimeRangeSec=\"" + this.negTimeRangeMSec.ToString() + "\"");
                    parameters.Append(", Trigger=\"" + this.triggerOccurence.ToString() + "\"");
                    parameters.Append(", TriggerCondition=\"" + this.triggerConditionIfRangeNotComplete.ToString() + "\"");

                    string incTostrore = "";

                    for (int i = 0; i < this.triggerAlarms.Count; i++)
                    {
                        if (i > 0)
                            incTostrore = incTostrore + "," + this.triggerAlarms[i].ToString();
                        else
                            incTostrore = this.triggerAlarms[i].ToString();
                    }

                    parameters.Append(", IncToTrigger=\"" + incTostrore + "\"");

                    return parameters.ToString();
                }
            }
            #endregion

            #region Constructor
            /// <summary>
            /// A new creation filter outputs STOP_F until it is changed.
            /// </summary>
            public CreationFilter()
            {
                this.FilterType = Ralvero.Core.Types.Settings.AidFilter.FilterType.CREATION();
                // OutputInc is created here rather than by a field initializer. When the XML holds
                // an OutputInc element, XmlSerializer assigns the loaded object after the
                // constructor has run, replacing this one.
                this.OutputInc = new IncidentsEx2();
                this.OutputInc.IncType = Aid.IncType.STOP_F();
            }

            /// <summary>
            /// Return an instance of CreationFilter with the xml string.
            /// If the string is empty, return an instance of CreationFilter with default values.
            /// </summary>
            public static CreationFilter CreationFilterFromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                        return new CreationFilter();

                    XmlSerializer Xml_Serialize = new XmlSerializer(typeof(CreationFilter));
                    StringReader sr = new StringReader(xmlSettings);
                    CreationFilter result = (CreationFilter)Xml_Serialize.Deserialize(sr);
                    return result;
                }
                catch
                {
                    CreationFilter creationFilter = new CreationFilter();
                    return creationFilter;
                }
            }
            #endregion

            #region ToString CreationFilter
            public override string ToString()
            {
                StringBuilder parameters = new StringBuilder("");

                // MacroCondition is shown as stored and may be null, which prints as an empty
                // value.
                parameters.Append("MacroCondition=\"" + this.MacroCondition + "\"");
                parameters.Append(", OutputIncident=\"" + this.OutputInc.ToString() + "\"");
                parameters.Append(", Delay=\"" + this.DelaySec.ToString() + "\"");
                parameters.Append(", Extend=\"" + this.ExtendSec.ToString() + "\"");

                return parameters.ToString();
            }
            #endregion

            #region Operator Overloading
            public static bool operator ==(CreationFilter a, CreationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return false;
                if (a == (object)null && b != (object)null)
                    return false;
                if (a == (object)null && b == (object)null)
                    return true;

                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(CreationFilter a, CreationFilter b)
            {
                if (a != (object)null && b == (object)null)
                    return true;
                if (a == (object)null && b != (object)null)
                    return true;
                if (a == (object)null && b == (object)null)
                    return false;

                return a.ToXmlString() != b.ToXmlString();
            }

            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;

                    return this.ToXmlString() == ((CreationFilter)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            #endregion

            /// <summary>
            /// Has no initializer, so it stays null until set. While it is null, XmlSerializer
            /// leaves its element out of the XML.
            /// </summary>
            public string MacroCondition;

            /// <summary>
            /// Each micro condition has its own ToXmlNode and LoadFromXml.
            /// </summary>
            public List<MicroCondition> ListMicroConditions = new List<MicroCondition>();

            /// <summary>
            /// Set to a STOP_F incident by the constructor. ToString reads it through
            /// OutputInc.ToString.
            /// </summary>
            public IncidentsEx2 OutputInc;

            /// <summary>
            /// DelaySec and ExtendSec are whole seconds, and both default to 0.
            /// </summary>
            public int DelaySec = 0;

            public int ExtendSec = 0;
        }
        #endregion
    }
}
