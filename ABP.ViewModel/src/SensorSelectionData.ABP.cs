/*
 * Builds the full catalogue of pressure sensor part numbers by crossing seven hard-coded code
 * tables, then stores the result in the static PressurePartNumberList. Every table row carries a
 * ParentValue naming the package code it belongs to. Ports are joined to their package, and the
 * option, range, output, transfer function and supply tables are then joined on that same package
 * code, so each package pairs only with rows tagged for it. Each combined row becomes a PartMaster
 * whose part number concatenates the seven keys, with display text, image path and a temperature
 * flag taken from the chosen rows.
 */
namespace ABP.ViewModel
{
    #region Using directives

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using ABP.Model;

    #endregion

    public partial class SensorSelectionData
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is replacing PressurePartNumberList
        /// with a new collection, so code holding the previous instance keeps the old one. The
        /// ObservableCollection constructor runs the query to completion, so every row is built on
        /// each call. With the tables as written, each port yields 4 options × 56 ranges × 12
        /// outputs × 4 transfer functions × 2 supplies = 21,504 rows. D and M, with 7 ports each,
        /// give 150,528 apiece, and L, with 3 ports, gives 64,512, for 365,568 in total before
        /// Distinct.
        /// </summary>
        public static void GetPressurePartNumberList()
        {
            // Package table, the root of the joins: its KeyValue is the code that every other
            // table's ParentValue points at, and its ParentValue is copied into each part's
            // ParentValue and leads each part number. Every join is an inner join, so a new
            // package produces parts only once each of the other six tables holds at least one row
            // whose ParentValue equals its key. A package missing from any one table yields
            // nothing.
            List<ComboMaster> packageList = new List<ComboMaster>() 
            { 
                new ComboMaster(){ ParentValue="ABP",KeyValue = "D",TextValue="DIP Package"}, 
                new ComboMaster(){ ParentValue="ABP",KeyValue = "M",TextValue="SMT Package"}, 
                new ComboMaster(){ ParentValue="ABP",KeyValue = "L",TextValue="Leadless SMT Package"}
            };

            // Port table, the outer sequence of the query, so result order follows this list
            // first. D and M each list seven ports while L lists three, which is why L contributes
            // fewer parts. The two-character key fills positions 5–6 of the part number and,
            // together with the package key, names the image file in ImagePath (for example
            // DNN.jpg). A port whose ParentValue matches no package key is dropped by the first
            // join.
            List<ComboMaster> pressurePortList = new List<ComboMaster>() 
            { 
                new ComboMaster(){ ParentValue="D",KeyValue = "NN",TextValue="NN Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "AN",TextValue="AN Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "LN",TextValue="LN Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "JN",TextValue="JN Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "JJ",TextValue="JJ Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "RN",TextValue="RN Presure Port"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "RR",TextValue="RR Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "NN",TextValue="NN Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "AN",TextValue="AN Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "LN",TextValue="LN Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "JN",TextValue="JN Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "JJ",TextValue="JJ Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "RN",TextValue="RN Presure Port"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "RR",TextValue="RR Presure Port"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "NN",TextValue="NN Presure Port"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "AN",TextValue="AN Presure Port"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "LN",TextValue="LN Presure Port"} 
            };

            // Option table, with the same four one-character codes repeated for each package. The
            // key lands at position 7 of the part number, but its TextValue is not used in
            // DisplayText. Parts that differ only in option, such as ABPDNNN060MDAA3 and
            // ABPDNND060MDAA3, therefore show identical display text and are told apart only by
            // PartNumber.
            List<ComboMaster> optionList = new List<ComboMaster>()
            { 
                new ComboMaster(){ ParentValue="D",KeyValue = "N",TextValue="Dry gases only,no diagnostics"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "D",TextValue="Dry gases only,diagnostics no"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "T",TextValue="Silicone gel coating,no diagnostics"}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "V",TextValue="Silicone gel coating,diagnostics no"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "N",TextValue="Dry gases only,no diagnostics"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "D",TextValue="Dry gases only,diagnostics no"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "T",TextValue="Silicone gel coating,no diagnostics"}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "V",TextValue="Silicone gel coating,diagnostics no"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "N",TextValue="Dry gases only,no diagnostics"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "D",TextValue="Dry gases only,diagnostics no"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "T",TextValue="Silicone gel coating,no diagnostics"}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "V",TextValue="Silicone gel coating,diagnostics no"}
            };

            // Range table, 56 rows per package: 25 ranges with keys ending in D, whose texts are ±
            // ranges, followed by 31 ranges with keys ending in G, whose texts start at 0. Every
            // KeyValue is exactly five characters, including decimal forms like 1.6BD, which keeps
            // the range at positions 8–12 of the part number. Its TextValue opens the display text
            // and is also copied unchanged into PressureUnits. It is declared as an
            // ObservableCollection, but here it is only a local source read by the join.
            ObservableCollection<ComboMaster> pressureRangeList = new ObservableCollection<ComboMaster>()
            { 
                new ComboMaster(){ ParentValue="D",KeyValue = "060MD", TextValue = "±60 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "100MD", TextValue = "±100 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "160MD", TextValue = "±160 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "250MD", TextValue = "±250 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "400MD", TextValue = "±400 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "600MD", TextValue = "±600 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "001BD", TextValue = "±1 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "1.6BD", TextValue = "±1.6 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "2.5BD", TextValue = "±2.5 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "004BD", TextValue = "±4 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "006KD", TextValue = "±6 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "010KD", TextValue = "±10 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "016KD", TextValue = "±16 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "025KD", TextValue = "±25 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "040KD", TextValue = "±40 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "060KD", TextValue = "±60 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "100KD", TextValue = "±100 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "160KD", TextValue = "±160 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "250KD", TextValue = "±250 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "400KD", TextValue = "±400 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "001PD", TextValue = "±1 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "005PD", TextValue = "±5 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "015PD", TextValue = "±15 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "030PD", TextValue = "±30 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "060PD", TextValue = "±60 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "400MG", TextValue = "0 bar to 400 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "600MG", TextValue = "0 bar to 600 mbar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "001BG", TextValue = "0 bar to 1 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "004BG", TextValue = "0 bar to 4 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "006BG", TextValue = "0 bar to 6 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "010BG", TextValue = "0 bar to 10 bar" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "001GG", TextValue = "0 kPa to 1 Mpa" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "001PG", TextValue = "0 psi to 1 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "005PG", TextValue = "0 psi to 5 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "015PG", TextValue = "0 psi to 15 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "030PG", TextValue = "0 psi to 30 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "060PG", TextValue = "0 psi to 60 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "100PG", TextValue = "0 psi to 100 psi" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "150PG", TextValue = "0 psi to 150 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060MD", TextValue = "±60 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "100MD", TextValue = "±100 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "160MD", TextValue = "±160 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "250MD", TextValue = "±250 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "400MD", TextValue = "±400 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "600MD", TextValue = "±600 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "001BD", TextValue = "±1 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "1.6BD", TextValue = "±1.6 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "2.5BD", TextValue = "±2.5 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "004BD", TextValue = "±4 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "006KD", TextValue = "±6 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "010KD", TextValue = "±10 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "016KD", TextValue = "±16 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "025KD", TextValue = "±25 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "040KD", TextValue = "±40 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060KD", TextValue = "±60 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "100KD", TextValue = "±100 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "160KD", TextValue = "±160 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "250KD", TextValue = "±250 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "400KD", TextValue = "±400 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "001PD", TextValue = "±1 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "005PD", TextValue = "±5 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "015PD", TextValue = "±15 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "030PD", TextValue = "±30 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060PD", TextValue = "±60 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "400MG", TextValue = "0 bar to 400 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "600MG", TextValue = "0 bar to 600 mbar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "001BG", TextValue = "0 bar to 1 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "004BG", TextValue = "0 bar to 4 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "006BG", TextValue = "0 bar to 6 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "010BG", TextValue = "0 bar to 10 bar" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "001GG", TextValue = "0 kPa to 1 Mpa" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "001PG", TextValue = "0 psi to 1 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "005PG", TextValue = "0 psi to 5 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "015PG", TextValue = "0 psi to 15 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "030PG", TextValue = "0 psi to 30 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "060PG", TextValue = "0 psi to 60 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "100PG", TextValue = "0 psi to 100 psi" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "150PG", TextValue = "0 psi to 150 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060MD", TextValue = "±60 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "100MD", TextValue = "±100 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "160MD", TextValue = "±160 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "250MD", TextValue = "±250 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "400MD", TextValue = "±400 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "600MD", TextValue = "±600 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "001BD", TextValue = "±1 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "1.6BD", TextValue = "±1.6 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "2.5BD", TextValue = "±2.5 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "004BD", TextValue = "±4 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "006KD", TextValue = "±6 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "010KD", TextValue = "±10 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "016KD", TextValue = "±16 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "025KD", TextValue = "±25 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "040KD", TextValue = "±40 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060KD", TextValue = "±60 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "100KD", TextValue = "±100 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "160KD", TextValue = "±160 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "250KD", TextValue = "±250 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "400KD", TextValue = "±400 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "001PD", TextValue = "±1 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "005PD", TextValue = "±5 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "015PD", TextValue = "±15 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "030PD", TextValue = "±30 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060PD", TextValue = "±60 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "400MG", TextValue = "0 bar to 400 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "600MG", TextValue = "0 bar to 600 mbar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "001BG", TextValue = "0 bar to 1 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "004BG", TextValue = "0 bar to 4 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "006BG", TextValue = "0 bar to 6 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "010BG", TextValue = "0 bar to 10 bar" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "001GG", TextValue = "0 kPa to 1 Mpa" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "001PG", TextValue = "0 psi to 1 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "005PG", TextValue = "0 psi to 5 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "015PG", TextValue = "0 psi to 15 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "030PG", TextValue = "0 psi to 30 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "060PG", TextValue = "0 psi to 60 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "100PG", TextValue = "0 psi to 100 psi" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "150PG", TextValue = "0 psi to 150 psi" }
            };

            // Output table: 12 rows per package, with keys A, S and the digits 0 through 9. Each
            // key is one character and sits at position 13 of the part number. Its TextValue forms
            // the second segment of the display text.
            List<ComboMaster> outputTypeList = new List<ComboMaster>()
            {
                new ComboMaster(){ ParentValue="D",KeyValue = "A", TextValue = "Analog output type" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "S", TextValue = "SPI output type" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "0", TextValue = "I²C, Address 0x08" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "1", TextValue = "I²C, Address 0x18" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "2", TextValue = "I²C, Address 0x28" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "3", TextValue = "I²C, Address 0x38" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "4", TextValue = "I²C, Address 0x48" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "5", TextValue = "I²C, Address 0x58" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "6", TextValue = "I²C, Address 0x68" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "7", TextValue = "I²C, Address 0x78" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "8", TextValue = "I²C, Address 0x88" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "9", TextValue = "I²C, Address 0x98" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "A", TextValue = "Analog output type" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "S", TextValue = "SPI output type" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "0", TextValue = "I²C, Address 0x08" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "1", TextValue = "I²C, Address 0x18" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "2", TextValue = "I²C, Address 0x28" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "3", TextValue = "I²C, Address 0x38" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "4", TextValue = "I²C, Address 0x48" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "5", TextValue = "I²C, Address 0x58" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "6", TextValue = "I²C, Address 0x68" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "7", TextValue = "I²C, Address 0x78" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "8", TextValue = "I²C, Address 0x88" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "9", TextValue = "I²C, Address 0x98" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "A", TextValue = "Analog output type" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "S", TextValue = "SPI output type" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "0", TextValue = "I²C, Address 0x08" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "1", TextValue = "I²C, Address 0x18" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "2", TextValue = "I²C, Address 0x28" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "3", TextValue = "I²C, Address 0x38" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "4", TextValue = "I²C, Address 0x48" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "5", TextValue = "I²C, Address 0x58" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "6", TextValue = "I²C, Address 0x68" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "7", TextValue = "I²C, Address 0x78" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "8", TextValue = "I²C, Address 0x88" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "9", TextValue = "I²C, Address 0x98" }
            };

            // Transfer function table: four one-character codes per package, placed at position 14
            // of the part number. The key alone decides IsTemperature below: A and S give false,
            // while D and T give true, which matches the rows whose texts say temperature output
            // is enabled. Any new key added here is treated as temperature-enabled unless it is
            // also added to that test.
            List<ComboMaster> transferFunctionList = new List<ComboMaster>()
            {
                new ComboMaster(){ ParentValue="D",KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "D", TextValue = "10% to 90% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "S", TextValue = "10% to 90% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="D",KeyValue = "T", TextValue = "10% to 90% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "D", TextValue = "10% to 90% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "S", TextValue = "10% to 90% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="M",KeyValue = "T", TextValue = "10% to 90% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "D", TextValue = "10% to 90% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "S", TextValue = "10% to 90% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" }, 
                new ComboMaster(){ ParentValue="L",KeyValue = "T", TextValue = "10% to 90% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" }
            };

            // Supply table: two codes per package, forming the last character of the part number
            // and the last segment of the display text.
            List<ComboMaster> supplyVoltageList = new List<ComboMaster>()
            {
                new ComboMaster(){ ParentValue="D",KeyValue = "3", TextValue = "3.3 Vdc supply voltage."}, 
                new ComboMaster(){ ParentValue="D",KeyValue = "5", TextValue = "5.0 Vdc supply voltage."},
                new ComboMaster(){ ParentValue="M",KeyValue = "3", TextValue = "3.3 Vdc supply voltage."}, 
                new ComboMaster(){ ParentValue="M",KeyValue = "5", TextValue = "5.0 Vdc supply voltage."},
                new ComboMaster(){ ParentValue="L",KeyValue = "3", TextValue = "3.3 Vdc supply voltage."}, 
                new ComboMaster(){ ParentValue="L",KeyValue = "5", TextValue = "5.0 Vdc supply voltage."}
            };

            // The first join ties each port to its package. Every later join keys on
            // objpackageList.KeyValue, which equals the port's ParentValue once that join has
            // matched, so all tables line up on the same package code. Join keeps outer order, so
            // results come out grouped by port, then option, range, output, transfer function and
            // supply, each in list order. Distinct uses PartMaster's default equality comparer, so
            // repeated rows, such as those a duplicated table entry would create, are dropped only
            // if PartMaster defines value equality; the first occurrence is kept.
            PressurePartNumberList = new ObservableCollection<PartMaster>(
                                                        (from objPressurePortList in pressurePortList
                                                        join objpackageList in packageList
                                                        on objPressurePortList.ParentValue equals objpackageList.KeyValue

                                                        join objOptionList in optionList
                                                        on objpackageList.KeyValue equals objOptionList.ParentValue

                                                        join objPressureRangeList in pressureRangeList
                                                        on objpackageList.KeyValue equals objPressureRangeList.ParentValue

                                                        join objOutputTypeList in outputTypeList
                                                        on objpackageList.KeyValue equals objOutputTypeList.ParentValue

                                                        join objTransferFunctionList in transferFunctionList
                                                        on objpackageList.KeyValue equals objTransferFunctionList.ParentValue

                                                        join objSupplyVoltageList in supplyVoltageList
                                                        on objpackageList.KeyValue equals objSupplyVoltageList.ParentValue

                                                        select new PartMaster
                                                        {
                                                            // ParentValue comes from the package row, so every
                                                            // part gets "ABP". Take package D, port NN, option
                                                            // N, range 060MD, output A, transfer A and supply 3:
                                                            // PartNumber is
                                                            // "ABP"+"D"+"NN"+"N"+"060MD"+"A"+"A"+"3" =
                                                            // ABPDNNN060MDAA3, and every part number has 15
                                                            // characters because each key width is fixed.
                                                            // IsTemperature is false, DisplayText starts "±60
                                                            // mbar, Analog output type, " and ends with the
                                                            // supply text, and ImagePath is
                                                            // /Images/PartImages/DNN.jpg, shared by every part
                                                            // with that package and port.
                                                            ParentValue = objpackageList.ParentValue,
                                                            PartNumber = objpackageList.ParentValue + objpackageList.KeyValue + objPressurePortList.KeyValue + objOptionList.KeyValue + objPressureRangeList.KeyValue + objOutputTypeList.KeyValue + objTransferFunctionList.KeyValue + objSupplyVoltageList.KeyValue,
                                                            IsTemperature = (objTransferFunctionList.KeyValue == "A" || objTransferFunctionList.KeyValue == "S" )? false:true ,
                                                            DisplayText = objPressureRangeList.TextValue + ", "
                                                                            + objOutputTypeList.TextValue + ", "
                                                                            + objTransferFunctionList.TextValue + ", "
                                                                            + objSupplyVoltageList.TextValue,
                                                            ImagePath =  "/Images/PartImages/"+objpackageList.KeyValue + objPressurePortList.KeyValue + ".jpg",
                                                            IslabelVisible = true,
                                                            PressureUnits = objPressureRangeList.TextValue
                                                        }).Distinct());
        }
    }
}
