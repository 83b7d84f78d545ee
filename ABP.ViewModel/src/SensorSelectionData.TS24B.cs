/*
 * Builds the full list of pressure-sensor part numbers for one sensor family from hard-coded
 * option tables, with no data-access calls. Seven small tables cover package, port, option, range,
 * output type, transfer function and supply voltage. In each table, every row's ParentValue names
 * the package KeyValue it belongs to. A chain of LINQ inner joins crosses every table against its
 * package, and each combination becomes a PartMaster whose part number, display text and image
 * path are joined together from the matched entries. The query is deferred and only runs when the
 * final collection is built and stored in PressurePartNumberListTS24B.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ABP.DataAccess;

namespace ABP.ViewModel
{
    public partial class SensorSelectionData
    {
        /// <summary>
        /// Takes no input and returns nothing. Its only effect is to replace
        /// PressurePartNumberListTS24B with a new collection, so a second call rebuilds the same
        /// list from scratch instead of appending to it. All tables are locals, so changing the
        /// catalogue means editing the literals below. A new row appears in the output only if its
        /// ParentValue equals a package KeyValue exactly, because every join is an inner join and
        /// unmatched rows are dropped without any error or warning.
        /// </summary>
        public static void GetTS24BPressurePartNumberList()
        {

            // Root of the join chain. The two KeyValue codes here are what every other table's
            // ParentValue must match, and this table's own ParentValue starts every part number
            // and is copied into PartMaster.ParentValue. A new package with KeyValue X would
            // produce no parts until each of the other six tables also gets rows with ParentValue
            // X. Removing a row here removes every combination for that package at once.
            List<Model.ComboMaster> packageList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster {ParentValue = "RSC", KeyValue = "D", TextValue = "DIP Package"},
                new Model.ComboMaster {ParentValue = "RSC", KeyValue = "M", TextValue = "SMT Package"}
            };

            // Seven port codes per package, written out once for each package so both get the full
            // set. Each two-character KeyValue goes straight after the package code in the part
            // number. Together with the package code, it also forms the image file name, so the
            // picture depends only on package and port, giving 14 possible image paths. The
            // TextValue is copied as it stands into the display text.
            List<Model.ComboMaster> objPressurePortList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster{ParentValue = "D",KeyValue ="NN",TextValue = "NN Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="AN",TextValue = "AN Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="LN",TextValue = "LN Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="JN",TextValue = "JN Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="JJ",TextValue = "JJ Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="RN",TextValue = "RN Presure Port"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="RR",TextValue = "RR Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="NN",TextValue = "NN Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="AN",TextValue = "AN Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="LN",TextValue = "LN Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="JN",TextValue = "JN Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="JJ",TextValue = "JJ Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="RN",TextValue = "RN Presure Port"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="RR",TextValue = "RR Presure Port"}
            };

            // Three option codes per package. The one-letter KeyValue follows the port code in the
            // part number, and the whole TextValue, temperature range included, becomes one
            // comma-separated clause of DisplayText. Because the joins multiply rows, each option
            // added here adds another copy of every port, range and supply combination for its
            // package. With the current tables that is 7 × 118 × 2 = 1,652 more parts.
            List<Model.ComboMaster> objOptionList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster{ParentValue = "D",KeyValue ="M",TextValue = "Medical compensated, Temperature Range: (0 °C to 50 °C [32 °F to 122 °F])"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="I",TextValue = "Industrial compensated, Temperature Range: (-20 °C to 85 °C [-4 °F to 185 °F])"},
                new Model.ComboMaster{ParentValue = "D",KeyValue ="E",TextValue = "Extended compensated, Temperature Range: (-40 °C to 85 °C [-40 °F to 185 °F])"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="M",TextValue = "Medical compensated, Temperature Range: (0 °C to 50 °C [32 °F to 122 °F])"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="I",TextValue = "Industrial compensated, Temperature Range: (-20 °C to 85 °C [-4 °F to 185 °F])"},
                new Model.ComboMaster{ParentValue = "M",KeyValue ="E",TextValue = "Extended compensated, Temperature Range: (-40 °C to 85 °C [-40 °F to 185 °F])"}
            };

            // The largest table: 118 ranges per package, with each package's block repeated in
            // full, for 236 rows in all. Every KeyValue here is five characters and goes unchanged
            // into the part number. Only its last letter picks the word in DisplayText: G gives
            // gage, A gives absolute, and anything else gives differential, so a new key must end
            // in the intended letter. Some texts repeat under different keys, such as 001BA and
            // 001BG, but the parts stay distinct because only keys form the part number.
            ObservableCollection<Model.ComboMaster> objPressureRangeList = new ObservableCollection<Model.ComboMaster>
            {
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001BA",TextValue = "0 bar to 1 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6BA",TextValue = "0 bar to 1.6 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5BA",TextValue = "0 bar to 2.5 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004BA",TextValue = "0 bar to 4 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006BA",TextValue = "0 bar to 6 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010BA",TextValue = "0 bar to 10 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6MD",TextValue = "±1.6 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5MD",TextValue = "±2.5 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004MD",TextValue = "±4 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006MD",TextValue = "±6 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010MD",TextValue = "±10 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="016MD",TextValue = "±16 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="025MD",TextValue = "±25 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="040MD",TextValue = "±40 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060MD",TextValue = "±60 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100MD",TextValue = "±100 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160MD",TextValue = "±160 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250MD",TextValue = "±250 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400MD",TextValue = "±400 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600MD",TextValue = "±600 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001BD",TextValue = "±1 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6BD",TextValue = "±1.6 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5BD",TextValue = "±2.5 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004BD",TextValue = "±4 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5MG",TextValue = "0 mbar to 2.5 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004MG",TextValue = "0 mbar to 4 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006MG",TextValue = "0 mbar to 6 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010MG",TextValue = "0 mbar to 10 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="016MG",TextValue = "0 mbar to 16 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="025MG",TextValue = "0 mbar to 25 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="040MG",TextValue = "0 mbar to 40 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060MG",TextValue = "0 mbar to 60 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100MG",TextValue = "0 mbar to 100 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160MG",TextValue = "0 mbar to 160 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250MG",TextValue = "0 mbar to 250 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400MG",TextValue = "0 bar to 400 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600MG",TextValue = "0 bar to 600 mbar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001BG",TextValue = "0 bar to 1 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6BG",TextValue = "0 bar to 1.6 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5BG",TextValue = "0 bar to 2.5 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004BG",TextValue = "0 bar to 4 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006BG",TextValue = "0 bar to 6 bar"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010BG",TextValue = "0 bar to 10 bar"},

                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001BA",TextValue = "0 bar to 1 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6BA",TextValue = "0 bar to 1.6 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5BA",TextValue = "0 bar to 2.5 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004BA",TextValue = "0 bar to 4 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006BA",TextValue = "0 bar to 6 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010BA",TextValue = "0 bar to 10 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6MD",TextValue = "±1.6 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5MD",TextValue = "±2.5 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004MD",TextValue = "±4 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006MD",TextValue = "±6 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010MD",TextValue = "±10 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="016MD",TextValue = "±16 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="025MD",TextValue = "±25 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="040MD",TextValue = "±40 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060MD",TextValue = "±60 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100MD",TextValue = "±100 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160MD",TextValue = "±160 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250MD",TextValue = "±250 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400MD",TextValue = "±400 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600MD",TextValue = "±600 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001BD",TextValue = "±1 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6BD",TextValue = "±1.6 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5BD",TextValue = "±2.5 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004BD",TextValue = "±4 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5MG",TextValue = "0 mbar to 2.5 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004MG",TextValue = "0 mbar to 4 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006MG",TextValue = "0 mbar to 6 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010MG",TextValue = "0 mbar to 10 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="016MG",TextValue = "0 mbar to 16 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="025MG",TextValue = "0 mbar to 25 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="040MG",TextValue = "0 mbar to 40 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060MG",TextValue = "0 mbar to 60 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100MG",TextValue = "0 mbar to 100 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160MG",TextValue = "0 mbar to 160 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250MG",TextValue = "0 mbar to 250 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400MG",TextValue = "0 bar to 400 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600MG",TextValue = "0 bar to 600 mbar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001BG",TextValue = "0 bar to 1 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6BG",TextValue = "0 bar to 1.6 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5BG",TextValue = "0 bar to 2.5 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004BG",TextValue = "0 bar to 4 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006BG",TextValue = "0 bar to 6 bar"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010BG",TextValue = "0 bar to 10 bar"},

                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100KA",TextValue = "0 kPa to 100 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160KA",TextValue = "0 kPa to 160 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250KA",TextValue = "0 kPa to 250 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400KA",TextValue = "0 kPa to 400 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600KA",TextValue = "0 kPa to 600 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001GA",TextValue = "0 kPa to 1 MPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160LD",TextValue = "±160 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250LD",TextValue = "±250 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400LD",TextValue = "±400 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600LD",TextValue = "±600 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001KD",TextValue = "±1 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6KD",TextValue = "±1.6 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5KD",TextValue = "±2.5 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004KD",TextValue = "±4 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006KD",TextValue = "±6 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010KD",TextValue = "±10 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="016KD",TextValue = "±16 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="025KD",TextValue = "±25 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="040KD",TextValue = "±40 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060KD",TextValue = "±60 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100KD",TextValue = "±100 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160KD",TextValue = "±160 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250KD",TextValue = "±250 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400KD",TextValue = "±400 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250LG",TextValue = "0 Pa to 250 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400LG",TextValue = "0 Pa to 400 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600LG",TextValue = "0 Pa to 600 Pa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001KG",TextValue = "0 kPa to 1 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="1.6KG",TextValue = "0 kPa to 1.6 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="2.5KG",TextValue = "0 kPa to 2.5 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004KG",TextValue = "0 kPa to 4 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="006KG",TextValue = "0 kPa to 6 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010KG",TextValue = "0 kPa to 10 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="016KG",TextValue = "0 kPa to 16 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="025KG",TextValue = "0 kPa to 25 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="040KG",TextValue = "0 kPa to 40 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060KG",TextValue = "0 kPa to 60 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100KG",TextValue = "0 kPa to 100 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="160KG",TextValue = "0 kPa to 160 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="250KG",TextValue = "0 kPa to 250 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="400KG",TextValue = "0 kPa to 400 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="600KG",TextValue = "0 kPa to 600 kPa"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001GG",TextValue = "0 kPa to 1 MPa"},

                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100KA",TextValue = "0 kPa to 100 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160KA",TextValue = "0 kPa to 160 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250KA",TextValue = "0 kPa to 250 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400KA",TextValue = "0 kPa to 400 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600KA",TextValue = "0 kPa to 600 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001GA",TextValue = "0 kPa to 1 MPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160LD",TextValue = "±160 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250LD",TextValue = "±250 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400LD",TextValue = "±400 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600LD",TextValue = "±600 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001KD",TextValue = "±1 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6KD",TextValue = "±1.6 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5KD",TextValue = "±2.5 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004KD",TextValue = "±4 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006KD",TextValue = "±6 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010KD",TextValue = "±10 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="016KD",TextValue = "±16 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="025KD",TextValue = "±25 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="040KD",TextValue = "±40 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060KD",TextValue = "±60 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100KD",TextValue = "±100 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160KD",TextValue = "±160 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250KD",TextValue = "±250 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400KD",TextValue = "±400 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250LG",TextValue = "0 Pa to 250 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400LG",TextValue = "0 Pa to 400 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600LG",TextValue = "0 Pa to 600 Pa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001KG",TextValue = "0 kPa to 1 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="1.6KG",TextValue = "0 kPa to 1.6 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="2.5KG",TextValue = "0 kPa to 2.5 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004KG",TextValue = "0 kPa to 4 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="006KG",TextValue = "0 kPa to 6 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010KG",TextValue = "0 kPa to 10 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="016KG",TextValue = "0 kPa to 16 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="025KG",TextValue = "0 kPa to 25 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="040KG",TextValue = "0 kPa to 40 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060KG",TextValue = "0 kPa to 60 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100KG",TextValue = "0 kPa to 100 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="160KG",TextValue = "0 kPa to 160 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="250KG",TextValue = "0 kPa to 250 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="400KG",TextValue = "0 kPa to 400 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="600KG",TextValue = "0 kPa to 600 kPa"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001GG",TextValue = "0 kPa to 1 MPa"},

                new Model.ComboMaster{ ParentValue = "D",KeyValue ="015PA",TextValue = "0 psi to 15 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="030PA",TextValue = "0 psi to 30 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060PA",TextValue = "0 psi to 60 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100PA",TextValue = "0 psi to 100 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="150PA",TextValue = "0 psi to 150 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="0.5ND",TextValue = "±0.5 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001ND",TextValue = "±1 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="002ND",TextValue = "±2 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004ND",TextValue = "±4 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="005ND",TextValue = "±5 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010ND",TextValue = "±10 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="020ND",TextValue = "±20 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="030ND",TextValue = "±30 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001PD",TextValue = "±1 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="005PD",TextValue = "±5 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="015PD",TextValue = "±15 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="030PD",TextValue = "±30 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060PD",TextValue = "±60 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001NG",TextValue = "0 inH2O to 1 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="002NG",TextValue = "0 inH2O to 2 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="004NG",TextValue = "0 inH2O to 4 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="005NG",TextValue = "0 inH2O to 5 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="010NG",TextValue = "0 inH2O to 10 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="020NG",TextValue = "0 inH2O to 20 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="030NG",TextValue = "0 inH2O to 30 inH2O"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="001PG",TextValue = "0 psi to 1 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="005PG",TextValue = "0 psi to 5 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="015PG",TextValue = "0 psi to 15 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="030PG",TextValue = "0 psi to 30 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="060PG",TextValue = "0 psi to 60 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="100PG",TextValue = "0 psi to 100 psi"},
                new Model.ComboMaster{ ParentValue = "D",KeyValue ="150PG",TextValue = "0 psi to 150 psi"},

                new Model.ComboMaster{ ParentValue = "M",KeyValue ="015PA",TextValue = "0 psi to 15 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="030PA",TextValue = "0 psi to 30 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060PA",TextValue = "0 psi to 60 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100PA",TextValue = "0 psi to 100 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="150PA",TextValue = "0 psi to 150 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="0.5ND",TextValue = "±0.5 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001ND",TextValue = "±1 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="002ND",TextValue = "±2 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004ND",TextValue = "±4 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="005ND",TextValue = "±5 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010ND",TextValue = "±10 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="020ND",TextValue = "±20 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="030ND",TextValue = "±30 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001PD",TextValue = "±1 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="005PD",TextValue = "±5 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="015PD",TextValue = "±15 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="030PD",TextValue = "±30 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060PD",TextValue = "±60 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001NG",TextValue = "0 inH2O to 1 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="002NG",TextValue = "0 inH2O to 2 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="004NG",TextValue = "0 inH2O to 4 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="005NG",TextValue = "0 inH2O to 5 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="010NG",TextValue = "0 inH2O to 10 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="020NG",TextValue = "0 inH2O to 20 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="030NG",TextValue = "0 inH2O to 30 inH2O"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="001PG",TextValue = "0 psi to 1 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="005PG",TextValue = "0 psi to 5 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="015PG",TextValue = "0 psi to 15 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="030PG",TextValue = "0 psi to 30 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="060PG",TextValue = "0 psi to 60 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="100PG",TextValue = "0 psi to 100 psi"},
                new Model.ComboMaster{ ParentValue = "M",KeyValue ="150PG",TextValue = "0 psi to 150 psi"}
            };

            // One output type per package, so this join leaves the row count unchanged while
            // adding one character after the range code. A second row with the same ParentValue
            // would double every part for that package.
            List<Model.ComboMaster> objOutputTypeList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster{ParentValue = "D",KeyValue = "S",TextValue="SPI output type"},
                new Model.ComboMaster{ParentValue = "M",KeyValue = "S",TextValue="SPI output type"}
            };

            // Also one row per package. It adds the character after the output code and one
            // DisplayText clause. Like the output type, it multiplies nothing now, but any extra
            // row sharing a ParentValue would multiply that package's whole set of combinations.
            List<Model.ComboMaster> objTransferFunctionList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster{ParentValue = "D", KeyValue = "E",TextValue = "External Math Transfer function"},
                 new Model.ComboMaster{ParentValue = "M", KeyValue = "E",TextValue = "External Math Transfer function"}
            };

            // Two voltages per package, which doubles the count at the last join. Each package
            // ends with 7 ports × 3 options × 118 ranges × 1 × 1 × 2 supplies = 4,956 parts, and
            // 9,912 across both packages. The KeyValue is the last character of the part number,
            // and the TextValue, trailing period included, ends DisplayText.
            List<Model.ComboMaster> objSupplyVoltageList = new List<Model.ComboMaster>
            {
                new Model.ComboMaster{ParentValue = "D", KeyValue = "3", TextValue = "3.3 Vdc supply voltage."},
                new Model.ComboMaster{ParentValue = "D", KeyValue = "5", TextValue = "5.0 Vdc supply voltage."},
                new Model.ComboMaster{ParentValue = "M", KeyValue = "3", TextValue = "3.3 Vdc supply voltage."},
                new Model.ComboMaster{ParentValue = "M", KeyValue = "5", TextValue = "5.0 Vdc supply voltage."},
            };


            // Pairs each port with the package whose KeyValue equals the port's ParentValue,
            // giving 14 port/package pairs. The member names hold single entries despite their
            // list-like names. This only builds a query, as does every step below; nothing is
            // enumerated until the final collection is constructed, so an exception from bad data
            // would surface there and not here.
            var packagePorts = from port in objPressurePortList
                               join package in packageList on port.ParentValue equals package.KeyValue
                               select new { objPressurePortList = port, objpackageList = package };

            // Each stage wraps the previous anonymous row as a member named e and adds one new
            // entry, so rows nest one level deeper per join. Every join from here keys on the
            // package KeyValue, reached through that nesting, rather than on the previous table.
            // This is what makes the result a full cross product of all entries that share a
            // package. Here the 14 pairs become 42 rows.
            var packagePortOptions = from e in packagePorts
                                     join option in objOptionList on e.objpackageList.KeyValue equals option.ParentValue
                                     select new { e, objOptionList = option };

            // Two levels of e reach back to the port/package pair. After this join each package
            // has 7 × 3 × 118 = 2,478 rows, 4,956 in total, which accounts for nearly all of the
            // catalogue's size.
            var packagePortOptionRanges = from e in packagePortOptions
                                          join range in objPressureRangeList on e.e.objpackageList.KeyValue equals range.ParentValue
                                          select new { e, objPressureRangeList = range };


            // Joined the same way, one level deeper. With one output row per package the count
            // stays at 4,956, but the nesting depth grows again. If a join is inserted or removed
            // in the middle of this chain, every e path in the final projection must be shifted to
            // match.
            var packagePortOptionRangeOutputs = from e in packagePortOptionRanges
                                                join output in objOutputTypeList on e.e.e.objpackageList.KeyValue equals output.ParentValue
                                                select new { e, objOutputTypeList = output };

            // Keyed on the package through four levels of e. The count stays at 4,956 because each
            // package has exactly one transfer row.
            var packagePortOptionRangeOutputTransfers = from e in packagePortOptionRangeOutputs
                                                        join transfer in objTransferFunctionList on e.e.e.e.objpackageList.KeyValue equals transfer.ParentValue
                                                        select new { e, objTransferFunctionList = transfer };


            // The last join projects straight into PartMaster instead of another wrapper, so
            // supply is used directly while the others are reached by depth. Here e is the
            // transfer stage, e.e the output stage, e.e.e the range stage, e.e.e.e the option
            // stage and e.e.e.e.e the port/package pair. Joins keep outer order and then inner
            // order. The 9,912 parts therefore follow the port table (all D rows, then all M),
            // then option, then range, with supply varying fastest.
            var pressurePartList = from e in packagePortOptionRangeOutputTransfers
                                   join supply in objSupplyVoltageList on e.e.e.e.e.objpackageList.KeyValue equals supply.ParentValue
                                   select new Model.PartMaster
                                   {
                                       // The part number is plain joining with no separators, in
                                       // package, port, option, range, output, transfer, supply
                                       // order. The first row gives RSC + D + NN + M + 001BA + S +
                                       // E + 3 = RSCDNNM001BASE3, which is 15 characters, as every
                                       // key length is fixed in these tables. Its DisplayText
                                       // inserts "001BA absolute" because the key ends in A, and
                                       // "Pressure Range:" runs directly into the range text. Its
                                       // ImagePath is /Images/PartImages/RSC_DNN.jpg. Trim is
                                       // applied only in ImagePath and the gage/absolute test, so
                                       // spaces inside a key would still reach the part number.
                                       ParentValue = e.e.e.e.e.objpackageList.ParentValue,
                                       PartNumber = e.e.e.e.e.objpackageList.ParentValue + e.e.e.e.e.objpackageList.KeyValue + e.e.e.e.e.objPressurePortList.KeyValue + e.e.e.e.objOptionList.KeyValue + e.e.e.objPressureRangeList.KeyValue + e.e.objOutputTypeList.KeyValue + e.objTransferFunctionList.KeyValue + supply.KeyValue,
                                       IsTemperature = (e.objTransferFunctionList.KeyValue.Equals("A") || e.objTransferFunctionList.KeyValue.Equals("S")) ? true : true,
                                       DisplayText = "RSC Series TruStability Pressure Sensor, " + e.e.e.e.e.objpackageList.TextValue + ", " + e.e.e.e.e.objPressurePortList.TextValue + ", " + e.e.e.e.objOptionList.TextValue + ", " + e.e.e.objPressureRangeList.KeyValue + " " + (e.e.e.objPressureRangeList.KeyValue.Trim().ToUpper().EndsWith("G") ? "gage" : e.e.e.objPressureRangeList.KeyValue.Trim().ToUpper().EndsWith("A") ? "absolute" : "differential") + ", Pressure Range:" + e.e.e.objPressureRangeList.TextValue + ", " + e.e.objOutputTypeList.TextValue + ", " + e.objTransferFunctionList.TextValue + ", " + supply.TextValue,
                                       ImagePath = "/Images/PartImages/RSC_" + e.e.e.e.e.objpackageList.KeyValue.Trim() + e.e.e.e.e.objPressurePortList.KeyValue.Trim() + ".jpg",
                                       IslabelVisible = true,
                                       PressureUnits = e.e.e.objPressureRangeList.TextValue
                                   };

            // Enumerating here is what actually runs the whole join chain. Distinct compares
            // PartMaster objects using whatever equality that type defines and keeps first
            // occurrences in order. Every combination has its own part number, so a row is removed
            // only if PartMaster counts two such objects as equal. PressurePartNumberListTS24B
            // receives a new collection each time, replacing the previous one instead of updating
            // it.
            PressurePartNumberListTS24B = new ObservableCollection<Model.PartMaster>(pressurePartList.Distinct());
        }
    }
}
