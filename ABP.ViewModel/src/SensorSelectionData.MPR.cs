/*
 * Builds the full MPR part-number catalogue in memory from hard-coded option tables and stores it
 * in the static PressurePartNumberListMPR collection. Each table holds ComboMaster rows whose
 * ParentValue names the port key they apply to (S, L or N). A chain of LINQ joins on that port key
 * forms every combination of option, range, unit, reference, output type, circuit and transfer
 * function for each port. Each combination becomes a PartMaster whose part number joins the chosen
 * KeyValue codes and whose display text lists the chosen TextValue labels. Combinations that give
 * the same part number are cut down to the first one before the collection is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ABP.Model;

namespace ABP.ViewModel
{
    public partial class SensorSelectionData
    {
        // Loads the MPR part numbers from here instead of the Part Master file
        public static void GetMicroPressurePartNumberList()
        {
            //Add Micro port
            #region Lists

            //Micro List
            List<ComboMaster> objPortList = new List<ComboMaster>();

            // Port rows are the root of every part. Their ParentValue "MPR" becomes the part's
            // ParentValue and the first segment of its part number. Their KeyValue is the key that
            // every other table's ParentValue must equal. The joins are inner joins, so a port
            // added here gets no parts unless every other table also has a row with that key as
            // ParentValue. A table row whose ParentValue matches no port key is dropped without
            // notice. Matching uses ordinary case-sensitive string equality, so "s" would not
            // match "S".
            objPortList.Add(new ComboMaster { ParentValue = "MPR", KeyValue = "S", TextValue = "Short Port" });
            // The order of rows in this table does not set the output order. The option table, not
            // this one, is the outer sequence of the first join, and each option row is paired
            // with the single port it names.
            objPortList.Add(new ComboMaster { ParentValue = "MPR", KeyValue = "L", TextValue = "Long Port" });
            objPortList.Add(new ComboMaster { ParentValue = "MPR", KeyValue = "N", TextValue = "No Port" });

            //Add Gel List
            List<ComboMaster> objPressureOptionList = new List<ComboMaster>();
            // Option keys are the one-character third segment of the part number, right after the
            // port key. Together with the port key they also name the image file: port S with
            // option F gives ImagePath "/Images/PartImages/SF.jpg". The listing order here is the
            // outermost order of the finished collection: every S-F part comes first, then every
            // L-F part, then N-F, then S-L.
            objPressureOptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "F", TextValue = "Food Grade Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "F", TextValue = "Food Grade Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "F", TextValue = "Food Grade Gel" });

            // Each port carries the same four option keys F, L, S and N, so per port this table
            // multiplies the combinations by four. Nothing restricts which ranges, units or
            // outputs go with a given option, because every later join matches on the port key
            // only.
            objPressureOptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "L", TextValue = "Flurosilicone Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "L", TextValue = "Flurosilicone Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "L", TextValue = "Flurosilicone Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "S", TextValue = "Silicone Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "S", TextValue = "Silicone Gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "S", TextValue = "Silicone Gel" });
            // Key N is a separate option code from F, so it yields its own set of part numbers.
            // Only KeyValue enters the part number and the grouping; TextValue only reaches the
            // display line.
            objPressureOptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "N", TextValue = "Food grade gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "N", TextValue = "Food grade gel" });
            objPressureOptionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "N", TextValue = "Food grade gel" });

            //Add Pressure Range List
            List<ComboMaster> objPressureRangeList = new List<ComboMaster>();

            // Range keys are always exactly four characters, with a decimal point counting as one,
            // as in "01.6". Every segment after the prefix has a fixed width (1, 1, 4, 1, 1, 1, 4,
            // 1), so two different key choices can never join into the same part number. Each port
            // has 35 range rows but only 19 distinct keys, so repeated keys swell the join output
            // and are then removed by the grouping step.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0300", TextValue = "0300" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0400", TextValue = "0400" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0600", TextValue = "0600" });
            // From here the S block repeats keys already listed above: "0001" appears three times
            // for S, "0250" four times, and several others twice. Each copy joins with every unit,
            // reference, output and transfer row and produces the same part numbers as the first
            // copy, and the grouping keeps only the first. Deleting one copy leaves the result
            // unchanged, while deleting the last row with a key removes all of that key's parts.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0250", TextValue = "0250" });
            // Where a key first appears sets its place in the output, because grouping keeps keys
            // in first-seen order rather than sorting them. Within one option, the S parts run
            // through 0001, 01.6, 02.5, 0040, 0060, 0100, 0160, 0250, 0300, 0400 and 0600, and
            // only then reach 0004, 0006 and the rest.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0004", TextValue = "0004" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0006", TextValue = "0006" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0010", TextValue = "0010" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0016", TextValue = "0016" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0250", TextValue = "0250" });
            // Key "0015" first appears here and again a few rows below, and "0025" was already
            // listed above. Of the copies of each key, only the first affects the output order.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0030", TextValue = "0030" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0001", TextValue = "0001" });
            // "0005" appears only once per port, at this position, so it is the last range in each
            // S option's sequence.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0005", TextValue = "0005" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0030", TextValue = "0030" });
            // The L block repeats the S block row for row, giving the same 35 rows, the same 19
            // distinct keys and the same range order. Each block is matched only through its own
            // ParentValue, so changing a range for one port does not change it for the others.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0300", TextValue = "0300" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0400", TextValue = "0400" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0600", TextValue = "0600" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0004", TextValue = "0004" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0006", TextValue = "0006" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0010", TextValue = "0010" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0016", TextValue = "0016" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0030", TextValue = "0030" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0005", TextValue = "0005" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0030", TextValue = "0030" });
            // The N block holds the same 19 distinct keys as S and L, but in a different
            // first-seen order. Here 0400 and 0600 follow the first 0250 directly, and 0300 first
            // appears after the second 0250. So within each N option the 0300 parts come after the
            // 0600 parts instead of before 0400.
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0400", TextValue = "0400" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0600", TextValue = "0600" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "01.6", TextValue = "01.6" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "02.5", TextValue = "02.5" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0300", TextValue = "0300" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0004", TextValue = "0004" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0006", TextValue = "0006" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0010", TextValue = "0010" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0016", TextValue = "0016" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0040", TextValue = "0040" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0060", TextValue = "0060" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0100", TextValue = "0100" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0160", TextValue = "0160" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0250", TextValue = "0250" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0025", TextValue = "0025" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0030", TextValue = "0030" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0001", TextValue = "0001" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0005", TextValue = "0005" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0015", TextValue = "0015" });
            objPressureRangeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0030", TextValue = "0030" });

            //add pressure unit list
            ObservableCollection<ComboMaster> objUnitList = new ObservableCollection<ComboMaster>();

            // Unit keys are one character and form the fifth segment of the part number, and
            // TextValue is copied into both the display line and PressureUnits. Each port has
            // eight unit rows but only five distinct keys (P, M, B, K, Y). The join keeps this
            // table's order and the grouping keeps the first row per part number, so the labels
            // that come through are "PSI", "mBar", "Bar", "KPa" and "mmHg". The join reads this
            // ObservableCollection like any other sequence.
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "P", TextValue = "PSI" });
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "M", TextValue = "mBar" });
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "B", TextValue = "Bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "K", TextValue = "KPa" });
            // These rows reuse keys B, K and P from the rows above, so they produce part numbers
            // identical to earlier rows. After grouping, their labels "bar" and "Psi" never reach
            // DisplayText or PressureUnits. To change the shown text for a key, change the first
            // row with that key.
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "B", TextValue = "bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "K", TextValue = "KPa" });
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "P", TextValue = "Psi" });
            // mmHg, key Y, is listed last, so for each port, option and range the mmHg parts come
            // after the P, M, B and K parts.
            objUnitList.Add(new ComboMaster { ParentValue = "S", KeyValue = "Y", TextValue = "mmHg" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "P", TextValue = "PSI" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "M", TextValue = "mBar" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "B", TextValue = "Bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "K", TextValue = "KPa" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "B", TextValue = "bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "K", TextValue = "KPa" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "P", TextValue = "Psi" });
            objUnitList.Add(new ComboMaster { ParentValue = "L", KeyValue = "Y", TextValue = "mmHg" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "P", TextValue = "PSI" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "M", TextValue = "mBar" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "B", TextValue = "Bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "K", TextValue = "KPa" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "B", TextValue = "bar" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "K", TextValue = "KPa" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "P", TextValue = "Psi" });
            objUnitList.Add(new ComboMaster { ParentValue = "N", KeyValue = "Y", TextValue = "mmHg" });

            //Pressure Reference
            List<ComboMaster> objReferenceList = new List<ComboMaster>();

            // Reference keys are the sixth segment of the part number. The rows are interleaved
            // across ports, but the join groups inner rows by ParentValue and keeps their relative
            // order. So each port sees G before A, and the Gauge part of a combination comes
            // before its Absolute twin.
            objReferenceList.Add(new ComboMaster { ParentValue = "S", KeyValue = "G", TextValue = "Gauge" });
            objReferenceList.Add(new ComboMaster { ParentValue = "L", KeyValue = "G", TextValue = "Gauge" });
            objReferenceList.Add(new ComboMaster { ParentValue = "N", KeyValue = "G", TextValue = "Gauge" });
            objReferenceList.Add(new ComboMaster { ParentValue = "S", KeyValue = "A", TextValue = "Absolute" });
            objReferenceList.Add(new ComboMaster { ParentValue = "L", KeyValue = "A", TextValue = "Absolute" });
            objReferenceList.Add(new ComboMaster { ParentValue = "N", KeyValue = "A", TextValue = "Absolute" });

            //Output circuit
            List<ComboMaster> objCircuiteList = new List<ComboMaster>();

            // The circuit table has exactly one row per port, so it multiplies nothing. It puts
            // the fixed four-character key "0000" in as the eighth segment of every part number. A
            // port with no row here would lose all of its parts, because the join drops every
            // combination that has no matching circuit.
            objCircuiteList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0000", TextValue = "" });
            objCircuiteList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0000", TextValue = "" });
            objCircuiteList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0000", TextValue = "" });

            //Output type List
            List<ComboMaster> objOutputTypeList = new List<ComboMaster>();

            // Output type keys are single characters. With eleven rows per port, this list
            // multiplies the per-port count by eleven, more than any other list except the range
            // and unit lists.
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "A", TextValue = "Analog" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "M", TextValue = "mV" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "S", TextValue = "SPI" });
            // The digit keys 0 to 7 fill the same single-character seventh segment as A, M and S,
            // so every part number keeps the same length whichever output type is chosen. Their
            // labels go into DisplayText unchanged.
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0", TextValue = "I2C Address 0x08" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1", TextValue = "I2C Address 0x18" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2", TextValue = "I2C Address 0x28" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "3", TextValue = "I2C Address 0x38" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "4", TextValue = "I2C Address 0x48" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "5", TextValue = "I2C Address 0x58" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "6", TextValue = "I2C Address 0x68" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "7", TextValue = "I2C Address 0x78" });

            // The L and N blocks repeat the S block exactly. That gives eleven output types per
            // port, each with its own key, so this table adds no duplicates for the grouping to
            // remove.
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "A", TextValue = "Analog" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "M", TextValue = "mV" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "S", TextValue = "SPI" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "0", TextValue = "I2C Address 0x08" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "1", TextValue = "I2C Address 0x18" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "2", TextValue = "I2C Address 0x28" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "3", TextValue = "I2C Address 0x38" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "4", TextValue = "I2C Address 0x48" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "5", TextValue = "I2C Address 0x58" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "6", TextValue = "I2C Address 0x68" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "L", KeyValue = "7", TextValue = "I2C Address 0x78" });

            // Within one port the eleven output rows stay in listed order. So for a fixed range,
            // unit and reference, the parts run Analog, mV, SPI and then the numbered keys 0 to 7.
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "A", TextValue = "Analog" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "M", TextValue = "mV" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "S", TextValue = "SPI" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "0", TextValue = "I2C Address 0x08" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "1", TextValue = "I2C Address 0x18" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "2", TextValue = "I2C Address 0x28" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "3", TextValue = "I2C Address 0x38" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "4", TextValue = "I2C Address 0x48" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "5", TextValue = "I2C Address 0x58" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "6", TextValue = "I2C Address 0x68" });
            objOutputTypeList.Add(new ComboMaster { ParentValue = "N", KeyValue = "7", TextValue = "I2C Address 0x78" });

            //transfer function List
            List<ComboMaster> objTransferFunctionList = new List<ComboMaster>();
            // Transfer function keys are the last character of the part number, and as the
            // innermost join they change fastest in the output. The first two parts are
            // "MPRSF0001PGA0000A" and "MPRSF0001PGA0000B", built from port S, option F, range
            // 0001, unit P, reference G, output A and circuit 0000. Two rows per port double the
            // combination count.
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "A", TextValue = "10% to 90%" });
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "A", TextValue = "10% to 90%" });
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "A", TextValue = "10% to 90%" });
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "B", TextValue = "2.5% to 22.5%" });
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "L", KeyValue = "B", TextValue = "2.5% to 22.5%" });
            objTransferFunctionList.Add(new ComboMaster { ParentValue = "N", KeyValue = "B", TextValue = "2.5% to 22.5%" });

            //join and select
            #endregion Lists
            //Micro
            var microPartList = objPressureOptionList.Join(objPortList,
                                                    option => option.ParentValue,
                                                    port => port.KeyValue,
                                                    (option, port) =>
                                                        new
                                                        {
                                                            objPortList = port,
                                                            objPressureOptionList = option
                                                        }
                                             )
                                    .Join(objPressureRangeList,
                                            e => e.objPortList.KeyValue,
                                            range => range.ParentValue,
                                            (e, range) =>
                                                new
                                                {
                                                    e,
                                                    objPressureRangeList = range
                                                }
                                         )
                                    .Join(objUnitList,
                                            e => e.e.objPortList.KeyValue,
                                            unit => unit.ParentValue,
                                            (e, unit) =>
                                                new
                                                {
                                                    e,
                                                    objUnitList = unit
                                                }
                                         )
                                    .Join(objReferenceList,
                                            e => e.e.e.objPortList.KeyValue,
                                            reference => reference.ParentValue,
                                            (e, reference) =>
                                                new
                                                {
                                                    e,
                                                    objReferenceList = reference
                                                }
                                         )
                                    .Join(objOutputTypeList,
                                            e => e.e.e.e.objPortList.KeyValue,
                                            outputType => outputType.ParentValue,
                                            (e, outputType) =>
                                                new
                                                {
                                                    e,
                                                    objOutputTypeList = outputType
                                                }
                                         )
                                    .Join(objCircuiteList,
                                            e => e.e.e.e.e.objPortList.KeyValue,
                                            circuit => circuit.ParentValue,
                                            (e, circuit) =>
                                                new
                                                {
                                                    e,
                                                    objCircuiteList = circuit
                                                }
                                         )
                                    .Join(objTransferFunctionList,
                                            e => e.e.e.e.e.e.objPortList.KeyValue,
                                            transferFunction => transferFunction.ParentValue,
                                            (e, transferFunction) =>
                                                new PartMaster
                                                {
                                                    ParentValue = e.e.e.e.e.e.objPortList.ParentValue,
                                                    PartNumber = e.e.e.e.e.e.objPortList.ParentValue +
                                                                    e.e.e.e.e.e.objPortList.KeyValue +
                                                                    e.e.e.e.e.e.objPressureOptionList.KeyValue +
                                                                    e.e.e.e.e.objPressureRangeList.KeyValue +
                                                                    e.e.e.e.objUnitList.KeyValue +
                                                                    e.e.e.objReferenceList.KeyValue +
                                                                    e.e.objOutputTypeList.KeyValue +
                                                                    e.objCircuiteList.KeyValue +
                                                                    transferFunction.KeyValue,
                                                    IsTemperature = true,
                                                    DisplayText = "Pressure port: " + e.e.e.e.e.e.objPortList.TextValue +
                                                                    ", Option: " + e.e.e.e.e.e.objPressureOptionList.TextValue +
                                                                    ", Range: " + e.e.e.e.e.objPressureRangeList.TextValue +
                                                                    ", Pressure Units: " + e.e.e.e.objUnitList.TextValue +
                                                                    ", Pressure Reference: " + e.e.e.objReferenceList.TextValue +
                                                                    ", Output Type: " + e.e.objOutputTypeList.TextValue +
                                                                    ", Output Circuit: " + e.objCircuiteList.TextValue +
                                                                    ", Transfer Function: " + transferFunction.TextValue,
                                                    ImagePath = "/Images/PartImages/" + e.e.e.e.e.e.objPortList.KeyValue +
                                                                    e.e.e.e.e.e.objPressureOptionList.KeyValue + ".jpg",
                                                    IslabelVisible = true,
                                                    PressureUnits = e.e.e.e.objUnitList.TextValue
                                                }
                                             );
            // The join chain above pairs each option with its port. Matching only on that port
            // key, it then crosses it with every range, unit, reference, output type, circuit and
            // transfer row of the same port. Each level wraps the previous result in a property
            // named e, so deeper tables are reached through longer e.e chains. Per port this gives
            // 4 × 35 × 8 × 2 × 11 × 1 × 2 = 49,280 rows, or 147,840 for all three ports. The
            // grouping then keeps one PartMaster per part number, the first one produced.
            var distinctParts = from x in microPartList
                                group x by x.PartNumber into g
                                select g.First();
            // LINQ queries are deferred, so the joins and grouping actually run here, when the
            // ObservableCollection constructor enumerates them. Each port has 4 options, 19 range
            // keys, 5 unit keys, 2 references, 11 output types, 1 circuit and 2 transfer
            // functions. That gives 16,720 parts per port and 50,160 in all, ordered by option
            // row, then range, unit, reference, output, circuit and transfer. Each call builds a
            // new collection and replaces the previous one instead of adding to it.
            PressurePartNumberListMPR = new ObservableCollection<PartMaster>(distinctParts);
        }
    }
}
