/*
 * Keeps three in-memory lists: height levels, part-number level assignments, and components paired
 * with heights. LoadPLZ reads levels from a .plz file and assignments from a .mza file under
 * C:\cpi\cad, but it fills neither the component list nor clears anything first. The Commit
 * methods change these lists and adjust assignments in the machine database through the V510
 * wrapper. They then call SavePLZ, which rewrites the .plz file in full and either writes or
 * deletes the .mza file. Reset empties all three lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvtaRix.DataLayer;
using RalbeRex.Application;
using static RalbeRex.Application.Enum.EnumAlgorithm;
using RalbeRex.Plx;
using V510Com.Common;
using V510Com.Wrapper;

namespace RalbeRex.Plz
{
    public class PlzFileParser
    {
        private List<MZA_ZLevelViewModel> _mzaLevelVMList;
        private List<MZA_ZPartNumViewModel> _mzaPNassignmentVMList;
        private List<MZA_ComponentViewModel> _mzaCompVMList;

        /// <summary>
        /// This returns the live list, so changes made by callers are what SavePLZ later writes.
        /// </summary>
        public List<MZA_ComponentViewModel> AllMZACompList => _mzaCompVMList;

        public PlzFileParser()
        {
            _mzaLevelVMList = new List<MZA_ZLevelViewModel>();
            _mzaPNassignmentVMList = new List<MZA_ZPartNumViewModel>();
            _mzaCompVMList = new List<MZA_ComponentViewModel>();
        }

        /// <summary>
        /// An empty argument falls back to the board template or the current database name. The
        /// database name is then passed through GetDatabaseName, which overwrites it through its
        /// out parameter.
        /// </summary>
        public void LoadPLZ(string programName = "", string dbName = "")
        {
            V510Machine machine = V510Machine.Instance;
            var v510 = machine.GetV510ComWrapper();
            string plzProgramName = string.IsNullOrEmpty(programName) ? v510.Board().GetBoardTemplate() : programName;
            string mzaDbName = string.IsNullOrEmpty(dbName) ? v510.Database().GetCurrentDatabaseName() : dbName;
            V510.V510Database.Instance.GetDatabaseName(mzaDbName, out mzaDbName);
            string plzFileName = Path.Combine(@"C:\cpi\cad", plzProgramName + ".plz");
            string mzaFileName = Path.Combine(@"C:\cpi\cad", mzaDbName + ".mza");

            if (File.Exists(plzFileName))
            {
                using (StreamReader reader = new StreamReader(plzFileName))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Any line beginning with "h" is added. A malformed one still adds a level
                        // of 0, because the parser returns 0 on failure.
                        if (line.StartsWith("h"))
                        {
                            _mzaLevelVMList.Add(MZA_ZLevelViewModel.ParseToObject(line));
                        }
                        else if (line.StartsWith("d"))
                        {
                            // SavePLZ writes every "h" line before any "d" line, so reading stops
                            // at the first component line.
                            break;
                        }
                    }
                }
            }

            if (File.Exists(mzaFileName))
            {
                using (StreamReader reader = new StreamReader(mzaFileName))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Only "p" lines are read; any other line in the .mza file is skipped.
                        if (line.StartsWith("p"))
                        {
                            _mzaPNassignmentVMList.Add(MZA_ZPartNumViewModel.ParseToObject(line));
                        }
                    }
                }
            }
        }

        public void SavePLZ(string programName = "", string dbName = "")
        {
            V510Machine machine = V510Machine.Instance;
            V510ComWrapper v510 = machine.GetV510ComWrapper();
            string plzProgramName = string.IsNullOrEmpty(programName) ? v510.Board().GetBoardTemplate() : programName;
            string mzaDbName = string.IsNullOrEmpty(dbName) ? v510.Database().GetCurrentDatabaseName() : dbName;
            V510.V510Database.Instance.GetDatabaseName(mzaDbName, out mzaDbName);
            string plzFileName = Path.Combine(@"C:\cpi\cad", plzProgramName + ".plz");
            string mzaFileName = Path.Combine(@"C:\cpi\cad", mzaDbName + ".mza");

            // The .plz file is overwritten, with level lines first and then component lines.
            // LoadPLZ relies on this order.
            using (StreamWriter writer = new StreamWriter(plzFileName, false))
            {
                foreach (var vm in _mzaLevelVMList)
                {
                    writer.WriteLine(vm.ParseToString());
                }
                foreach (var vm in _mzaCompVMList)
                {
                    writer.WriteLine(vm.ParseToString());
                }
            }
            // With no assignments, an existing .mza file is deleted instead of being left behind,
            // so a later LoadPLZ reads none.
            if (_mzaPNassignmentVMList.Count > 0)
            {
                using (StreamWriter writer = new StreamWriter(mzaFileName, false))
                {
                    foreach (var vm in _mzaPNassignmentVMList)
                    {
                        writer.WriteLine(vm.ParseToString());
                    }
                }
            }
            else if (File.Exists(mzaFileName))
            {
                File.Delete(mzaFileName);
            }
        }

        /// <summary>
        /// Cuts at the last "-MZA" in upper case, for example "ABC-MZA1" becomes "ABC". A string
        /// without that marker is returned unchanged.
        /// </summary>
        public static string GetParentPN(string mzaPN)
        {
            int index = mzaPN.LastIndexOf("-MZA");
            if (index != -1)
            {
                return mzaPN.Substring(0, index);
            }
            return mzaPN;
        }
        /// <summary>
        /// Same cut, but with lower-case "-mza": "R1-mza2" becomes "R1".
        /// </summary>
        public static string GetParentRefdes(string mzaRefdes)
        {
            int index = mzaRefdes.LastIndexOf("-mza");
            if (index != -1)
            {
                return mzaRefdes.Substring(0, index);
            }
            return mzaRefdes;
        }
        public bool IsMZAPartNumberAssignmentExists(string partNum)
        {
            string targetPN = GetParentPN(partNum);
            // The stored part number must equal the parent part number exactly, so an assignment
            // stored under "ABC" matches both "ABC" and "ABC-MZA1".
            return _mzaPNassignmentVMList.Any(vm => vm.PartNumber == targetPN);
        }
        public bool IsMZALevelExists(double level)
        {
            // The comparison uses exact double equality, so 1.5 and 1.50000001 count as different
            // levels.
            return _mzaLevelVMList.Any(vm => vm.Level == level);
        }
        public bool IsMZACompExists(string refdesRaw)
        {
            return _mzaCompVMList.Any(vm => vm.Comp.ReferenceDesignatorRaw == refdesRaw);
        }
        public bool GetMZACompHeight(string refdesRaw, out double height)
        {
            // Only the first entry with this raw refdes is used. When there is none, height is set
            // to 0 and the method returns false.
            var vm = _mzaCompVMList.FirstOrDefault(c => c.Comp.ReferenceDesignatorRaw == refdesRaw);
            if (vm != null)
            {
                height = vm.ZHeight;
                return true;
            }
            height = 0;
            return false;
        }
        public void Reset()
        {
            _mzaLevelVMList.Clear();
            _mzaPNassignmentVMList.Clear();
            _mzaCompVMList.Clear();
        }
        /// <summary>
        /// In RefDes mode it adds one entry derived from refComp, or updates an existing entry with
        /// that name. In part-number mode it adds or updates an entry for every PLX component that
        /// shares refComp's part number. It can optionally delete the base components, then records
        /// the level and saves.
        /// </summary>
        public bool CommitAddMZAcomp(DesignatorType designator, PlxComponentViewModel refComp, string mzaCompName, string mzaCompPN, string mzaShape, double height, bool isDeleteBaseRefdes)
        {
            bool isSuccess = true;
            V510ComWrapper v510 = V510Machine.Instance.GetV510ComWrapper();
            List<string> procCompList = new List<string>();
            if (designator == DesignatorType.RefDes)
            {
                procCompList.Add(refComp.ReferenceDesignatorRaw);

                var mzaComp = _mzaCompVMList.FirstOrDefault(cp => cp.Comp.ReferenceDesignatorRaw == mzaCompName);
                if (mzaComp == null)
                {
                    _mzaCompVMList.Add(MZA_ComponentViewModel.ParseToObject(refComp, mzaCompName, mzaCompPN, mzaShape, height));
                }
                else
                {
                    // First requires a PLX component with the new name to exist. The edit passes
                    // false so that only the final SavePLZ writes files.
                    CommitEditMZAcomp(designator, GlobalPlxFileManager.GetAllComponents().First(comp => comp.ReferenceDesignatorRaw == mzaCompName), height, mzaShape, false);
                    _BreakAssignment(mzaComp.Comp.ReferenceDesignatorRaw);
                    // After the machine assignment for the existing entry is removed, its device
                    // type is set to "n0000".
                    mzaComp.Comp.DeviceType = "n0000";
                }
            }
            else // design = DesignatorType.PartNum
            {
                // The suffix runs from the last "-mza" to the end of the name. For example,
                // "U1-mza1" gives "-mza1", so a component "U7" becomes "U7-mza1".
                int index = mzaCompName.LastIndexOf("-mza");
                string suffix = mzaCompName.Substring(index);
                index = mzaCompPN.LastIndexOf("-MZA");
                string mzaPN = mzaCompPN.Substring(index);

                var refComponentList = GlobalPlxFileManager.GetAllComponents().Where(comp => comp.PartNumber == refComp.PartNumber).ToList();
                procCompList.AddRange(refComponentList.Select(comp => comp.ReferenceDesignatorRaw));
                // No matching component marks a failure. The assignment below is still updated
                // before the method returns false without saving.
                if(refComponentList.Count == 0)
                {
                    isSuccess = false;
                }
                foreach (var item in refComponentList)
                {
                    string newMZAcompName = item.ReferenceDesignatorRaw + suffix;
                    var mzaComp = _mzaCompVMList.FirstOrDefault(cp => cp.Comp.ReferenceDesignatorRaw == newMZAcompName);
                    if (mzaComp == null)
                    {
                        _mzaCompVMList.Add(MZA_ComponentViewModel.ParseToObject(item, item.ReferenceDesignatorRaw + suffix, mzaCompPN, mzaShape, height));
                    }
                    else
                    {
                        // Unlike the RefDes branch, an existing entry here is updated directly
                        // instead of through CommitEditMZAcomp.
                        mzaComp.ZHeight = height;
                        mzaComp.Comp.Shape = mzaShape;
                        _BreakAssignment(mzaComp.Comp.ReferenceDesignatorRaw);
                        mzaComp.Comp.DeviceType = "n0000";
                    }
                }
                // The assignment is keyed by the reference component's own part number. Its level
                // is overwritten, or a new assignment is appended.
                var mzaPNAssignment = _mzaPNassignmentVMList.FirstOrDefault(vm => vm.PartNumber == refComp.PartNumber);
                if(mzaPNAssignment != null)
                {
                    mzaPNAssignment.Level = height;
                }
                else
                {
                    _mzaPNassignmentVMList.Add(MZA_ZPartNumViewModel.ParseToObject(height, refComp.PartNumber));
                }
            }
            if(!isSuccess)
            {
                return false;
            }

            // Removes the base assignment from the machine database, either by refdes or by part
            // number. It then deletes the base components from CAD and drops any same-named
            // entries from the list without saving yet.
            if (isDeleteBaseRefdes && (procCompList.Count > 0))
            {
                string srcString;
                if (designator == DesignatorType.RefDes)
                {
                    srcString = procCompList[0];
                    v510.Database().DeleteAssignment(ref srcString, V510Com.Common.Designator.REFDES);
                }
                else
                {
                    srcString = refComp.PartNumber;
                    v510.Database().DeleteAssignment(ref srcString, V510Com.Common.Designator.PARTNUMBER);
                }
                v510.Cad().DeleteMultipleComponent(procCompList);
                CommitDeleteMZAcomp(procCompList, false);
            }
            if(!IsMZALevelExists(height))
            {
                _mzaLevelVMList.Add(MZA_ZLevelViewModel.ParseToObject(height));
            }
            SavePLZ();
            return true;
        }
        /// <summary>
        /// In RefDes mode it sets height and shape on the entry with refComp's raw refdes and drops
        /// the assignment for that part number's parent. In part-number mode it sets only the
        /// height on every entry with exactly refComp's part number, and it updates the
        /// assignment's level.
        /// </summary>
        public bool CommitEditMZAcomp(DesignatorType designator, PlxComponentViewModel refComp, double height, string mzaShape, bool isSavePLZ = true)
        {
            bool isSuccess = true;
            V510Machine machine = V510Machine.Instance;
            V510ComWrapper v510 = machine.GetV510ComWrapper();
            if (designator == DesignatorType.RefDes)
            {
                var mzaComp = _mzaCompVMList.FirstOrDefault(comp => comp.Comp.ReferenceDesignatorRaw == refComp.ReferenceDesignatorRaw);
                if(mzaComp != null)
                {
                    mzaComp.ZHeight = height;
                    mzaComp.Comp.Shape = mzaShape;
                    if (IsMZAPartNumberAssignmentExists(refComp.PartNumber))
                    {
                        string targetPN = GetParentPN(refComp.PartNumber);
                        _mzaPNassignmentVMList.RemoveAll(vm => vm.PartNumber == targetPN);
                    }
                }
                else
                {
                    isSuccess = false;
                }
            }
            else    // design = DesignatorType.PartNum
            {
                string partNumBase = GetParentPN(refComp.PartNumber);
                var procComps = _mzaCompVMList.Where(comp => comp.Comp.PartNumber == refComp.PartNumber).ToList();
                if(procComps.Count > 0)
                {
                    foreach(var comp in procComps)
                    {
                        comp.ZHeight = height;
                    }
                }
                else
                {
                    isSuccess = false;
                }

                if(IsMZAPartNumberAssignmentExists(refComp.PartNumber))
                {
                    // This is safe from a missing match, because the existence check above looked
                    // up the same parent part number.
                    _mzaPNassignmentVMList.First(vm => vm.PartNumber == partNumBase).Level = height;
                }
            }
            if (!isSuccess)
            {
                return false;
            }

            // A new height is added and then the list is rebuilt from component heights, which
            // also drops levels no entry uses. When the height already exists, no rebuild happens.
            if (!IsMZALevelExists(height))
            {
                _mzaLevelVMList.Add(MZA_ZLevelViewModel.ParseToObject(height));
                _ReviseLevelList();
            }
            if (isSavePLZ)
            {
                SavePLZ();
            }
            return true;
        }
        public void CommitDeleteMZAcomp(List<string> refdesList, bool savePLZ = true)
        {
            // Removes every entry whose raw refdes is in the list. The derived lists are revised
            // only if something was actually removed.
            int rmCount = _mzaCompVMList.RemoveAll(comp => refdesList.Any(refdes => refdes == comp.Comp.ReferenceDesignatorRaw));
            if(rmCount > 0)
            {
                _ReviseLevelList();
                _RevisePartNumberAssignmentList();
            }
            if (savePLZ)
            {
                SavePLZ();
            }
        }
        /// <summary>
        /// Sets up the level list from MZA component height information
        /// </summary> 
        private void _ReviseLevelList()
        {
            // This keeps one level per distinct height, in order of first appearance. For example,
            // heights 1.5, 1.5 and 2 give levels 1.5 and 2.
            _mzaLevelVMList.Clear();
            _mzaLevelVMList.AddRange(_mzaCompVMList.Select(comp => comp.ZHeight).Distinct().Select(level => MZA_ZLevelViewModel.ParseToObject(level)));
        }
        /// <summary>
        /// Removes part number assignments that no MZA component uses any more
        /// </summary> 
        private void _RevisePartNumberAssignmentList()
        {
            // An assignment survives only if it equals the parent part number of some remaining
            // entry. For example, an entry with "ABC-MZA1" keeps assignment "ABC".
            var activePNassignment = _mzaCompVMList.Select(comp => GetParentPN(comp.Comp.PartNumber)).Distinct().ToList();
            _mzaPNassignmentVMList.RemoveAll(pn =>
            {
                return !activePNassignment.Any(activePN => activePN == pn.PartNumber);
            });
        }
        private void _BreakAssignment(string refdesRaw)
        {
            string locname = string.Empty;
            V510Com.Common.Designator designator = V510Com.Common.Designator.REFDES;
            // Queries how the location was assigned, filling its name and designator kind (REFDES
            // by default), and then deletes that assignment.
            V510Machine.Instance.V510ComWrapper.Database().HowWasLocationAssigned(refdesRaw, ref locname, ref designator);
            V510Machine.Instance.V510ComWrapper.Database().DeleteAssignment(ref locname, designator);
        }
    }
}
