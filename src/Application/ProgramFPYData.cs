/*
 * Keeps production yield records grouped by program name, each group in an ObservableCollection so
 * bound views see changes. Within a group, records are matched by LotID using a case-insensitive
 * current-culture comparison. Program keys use the dictionary's default case-sensitive comparison.
 * Adding replaces a record with the same LotID or appends a new one. The getters return the live
 * collections and stored objects, not copies.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalbeRex.Machine;

namespace RalbeRex.Application
{
    public class ProgramFPYData
    {
        /// <summary>
        /// A key stays present with an empty collection after its records are removed by ID or by
        /// object; only RemoveYieldDataByProgram drops the key.
        /// </summary>
        private Dictionary<string, ObservableCollection<ProductionYieldData>> _program_records { get; set; }

        public ProgramFPYData()
        {
            _program_records = new Dictionary<string, ObservableCollection<ProductionYieldData>>();
        }

        public bool IsProgramExists(string program)
        {
            return _program_records.ContainsKey(program);
        }

        public void AddYieldDataByProgram(string program, ProductionYieldData record)
        {
            if (_program_records.ContainsKey(program))
            {
                for (var i = 0; i < _program_records[program].Count; i++){
                    // A match is written back through the indexer at the same position, so order
                    // is kept and observers see a replace rather than a remove and an add.
                    if (string.Equals(_program_records[program][i].LotID, record.LotID,
                        System.StringComparison.CurrentCultureIgnoreCase)){
                        _program_records[program][i] = record;
                        return;
                    }
                }
                _program_records[program].Add(record);
            }
            else
            {
                _program_records.Add(
                    program,
                    new ObservableCollection<ProductionYieldData>() { record }
                );
            }
        }

        public void RemoveYieldDataByProgram(string program)
        {
            if (_program_records.ContainsKey(program))
            {
                _program_records.Remove(program);
            }
        }

        public void RemoveYieldDataByProgramID(string program, string id)
        {
            if (_program_records.ContainsKey(program))
            {
                ProductionYieldData temp = null;
                foreach (var record in _program_records[program])
                {
                    if (string.Equals(record.LotID, id,
                        System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        temp = record;
                        break;
                    }
                }

                if (temp != null)
                {
                    _program_records[program].Remove(temp);
                }
            }
        }

        public void RemoveYieldDataByProgramData(string program, ProductionYieldData data)
        {
            if (_program_records.ContainsKey(program))
            {
                _program_records[program].Remove(data);
            }
        }

        /// <summary>
        /// The stored collection itself is returned, so edits by the caller change this store; an
        /// unknown program gives null.
        /// </summary>
        public ObservableCollection<ProductionYieldData> GetDataByProgram(string program)
        {
            if (_program_records.ContainsKey(program))
            {
                return _program_records[program];
            }
            return null;
        }

        public ProductionYieldData GetYieldDataByProgramID(string program, string id)
        {
            if (_program_records.ContainsKey(program))
            {
                foreach (var record in _program_records[program])
                {
                    if (string.Equals(record.LotID, id,
                        System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        return record;
                    }
                }
            }
            return null;
        }

        public ProductionYieldData GetLastInsertYieldData(string program)
        {
            if (_program_records.ContainsKey(program))
            {
                // First throws InvalidOperationException on an empty collection, which can happen
                // after every record of an existing program is removed. Among equal LastInsert
                // values the earliest-added record wins, because OrderByDescending is stable.
                return _program_records[program].OrderByDescending(x => x.LastInsert).First();
            }
            return null;
        }

        public void CloneProgramRecords(ref ObservableCollection<ProductionYieldData> clone)
        {
            // A null variable is replaced by a new collection through ref. An existing one is
            // cleared and refilled, so the caller's reference and its bindings stay the same.
            if (clone == null) clone = new ObservableCollection<ProductionYieldData>();
            clone.Clear();
            foreach (var kv in _program_records)
            {
                foreach (var record in kv.Value)
                {
                    // Records whose ProgramName equals their LotID by exact ordinal comparison are
                    // skipped. The rest are added as the same object references, not copies.
                    if (record.ProgramName == record.LotID) continue;
                    clone.Add( record );
                }
            }
        }

    }

}
