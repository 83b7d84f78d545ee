/*
 * Generates every SSC pressure sensor part number by crossing seven in-memory tables and stores
 * the result in the static PressurePartNumberListSSC collection. Each table is a list of
 * ComboMaster rows whose ParentValue names the package a choice belongs to. A chain of LINQ joins
 * on that package code builds, per package, the full product of port, option, range, output,
 * transfer function and supply voltage. The joins are deferred and run once, when the final query
 * is copied into a new ObservableCollection of PartMaster. Each generated part gets a concatenated
 * part number, a display text, an image path, a range text and a temperature flag derived from its
 * transfer function key.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using ABP.Model;

namespace ABP.ViewModel
{
    public partial class SensorSelectionData
    {
		/// <summary>
		/// Builds the SSC catalogue as the product of every list below, restricted to one package
		/// at a time. Every list after the package list uses ParentValue to name the package code
		/// it belongs to.
		/// </summary>
		public static void GetSSCPressurePartNumberList()
		{
			#region PackageTypeList
						
			// ParentValue here is the family prefix that starts each part number. KeyValue is the
			// code that ParentValue in every other list must equal exactly.
			List<ComboMaster> packageList = new List<ComboMaster>();         
			// Every part number is built as prefix + package key + port key + option key + range
			// key + output key + transfer key + supply key. With the widths used in these lists
			// (3, 1, 2, 1, 5, 1, 1, 1), each part number is 15 characters long, and the package
			// code is always the fourth character. For example, prefix SSC, package D, port NN,
			// option N, range 001BA, output A, transfer A and supply 3 give SSCDNNN001BAAA3. A key
			// of any other width would shift every field after it.
			packageList.Add(new ComboMaster(){ParentValue = "SSC", KeyValue = "D", TextValue = "DIP Package"});
			// All three package rows carry the same prefix SSC, so every generated PartMaster gets
			// ParentValue SSC. The final list is ordered by the port list, not by this one. M
			// parts follow all D parts only because the D ports are listed before the M ports
			// below.
			packageList.Add(new ComboMaster(){ParentValue = "SSC", KeyValue = "M", TextValue = "SMT Package"});
			// Each package key must appear here exactly once. The first join matches every port
			// row against these keys, so a second row with KeyValue S would pair each S port with
			// both rows. That would double every S part, and the two copies would carry identical
			// values.
			packageList.Add(new ComboMaster(){ParentValue = "SSC", KeyValue = "S", TextValue = "SIP Package"});  

			
			#endregion
          			
			#region PressurePortTypeList
			// Packages D and M share the same eight ports. S has seventeen, so S accounts for more
			// than half of all generated parts.
			List<ComboMaster> PressurePortList = new List<ComboMaster>();         
            // The port key fills the fifth and sixth characters of the part number. Together with
            // the package key, it is also the only input to the image path. So all parts that
            // share a package and port, 4 × 118 × 8 × 4 × 2 = 30,208 of them, point at the same
            // file, for example /Images/PartImages/HSC/DNN.jpg for package D with port NN.
            PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "NN",TextValue = "NN Presure Port" });
            // AN is offered by all three packages. A part with port AN therefore exists as
            // SSCDAN…, SSCMAN… and SSCSAN…, differing only in the fourth character.
            PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "AN", TextValue = "AN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "LN", TextValue = "LN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "JN", TextValue = "JN Presure Port" });
			// Ports are never compared with each other, only joined to their package. Two rows
			// with the same port key under one package would both be expanded and would produce
			// repeated part numbers.
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "JJ", TextValue = "JJ Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "RN", TextValue = "RN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "RR", TextValue = "RR Presure Port" });
			// DR is the last D port, so the D section of the final list ends with the DR rows, and
			// the M rows follow directly.
			PressurePortList.Add(new ComboMaster() { ParentValue = "D", KeyValue = "DR", TextValue = "DR Presure Port" });
			// M repeats the D port keys in the same order. Each port row joins only to the package
			// named in its ParentValue, so the M rows must be listed separately even though the
			// keys equal those of D. Without them, M would produce no parts at all.
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "NN", TextValue = "NN Presure Port" });
            PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "AN", TextValue = "AN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "LN", TextValue = "LN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "JN", TextValue = "JN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "JJ", TextValue = "JJ Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "RN", TextValue = "RN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "RR", TextValue = "RR Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "DR", TextValue = "DR Presure Port" });
			// S also begins with NN, but then inserts AA, which no other package has. The order of
			// the S port rows sets the order of the S parts in the final list: each port row is
			// expanded into all its combinations before the next port row is taken.
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "NN", TextValue = "NN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "AA", TextValue = "AA Presure Port" });
            // AN sits third under S but second under D and M. For the same port key, its position
            // within the final list therefore differs between packages.
            PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "AN", TextValue = "AN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "LN", TextValue = "LN Presure Port" });
			// FF, FN, GN, NB, HH, HN, MN and SN, like AA, exist only under S. A part number
			// carrying one of them always starts with SSCS.
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "FF", TextValue = "FF Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "FN", TextValue = "FN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "GN", TextValue = "GN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "NB", TextValue = "NB Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "RN", TextValue = "RN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "RR", TextValue = "RR Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "DR", TextValue = "DR Presure Port" });
			// Under S, JN and JJ come after DR, whereas under D and M they come before RN. The set
			// of part numbers is the same either way; only their position in the final list
			// changes.
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "JN", TextValue = "JN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "JJ", TextValue = "JJ Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "HH", TextValue = "HH Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "HN", TextValue = "HN Presure Port" });
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "MN", TextValue = "MN Presure Port" });
			// Each S port yields 4 × 118 × 8 × 4 × 2 = 30,208 parts, the same count as a D or M
			// port. S produces more parts only because it has more ports.
			PressurePortList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "SN", TextValue = "SN Presure Port" });

			#endregion

			#region OptionList
			
			// ParentValue is the package code, not an option. Option key "D" and package "D" sit
			// in different fields of the part number and never meet in a join.
			List<ComboMaster> OptionList = new List<ComboMaster>();         
			// The option key fills the seventh character. All three packages offer the same four
			// keys N, D, T and V, and the join never relates an option to a port or range. So the
			// option never limits which ranges or outputs a part can have.
			OptionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "N", TextValue = "Dry gases only,no diagnostics"});
			OptionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "D", TextValue = "Dry gases only,diagnostics no"});  
			// T is the third option. For each port, all 118 ranges with T come after all ranges
			// with D in the final list, because the option rows are the outer sequence of the
			// range join.
			OptionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics"});
			// V is the last option listed, so each port's block in the final list ends with its V
			// rows.
			OptionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no"});  
            // These M rows copy the D rows. Because the join matches on the package key, each
            // package that should offer an option needs its own row for it.
            OptionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "N", TextValue = "Dry gases only,no diagnostics" });
            OptionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "D", TextValue = "Dry gases only,diagnostics no" });
            OptionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics" });
            OptionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no" });
            // An option listed under S only would appear in S part numbers only, since each option
            // row pairs only with ports of the package named in its ParentValue.
            OptionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "N", TextValue = "Dry gases only,no diagnostics" });
            OptionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "D", TextValue = "Dry gases only,diagnostics no" });
            OptionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics" });
            // Four options per package turn the 33 package-and-port rows into 33 × 4 = 132 rows
            // after the option join.
            OptionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no" }); 
			#endregion
            
			#region PressureRangeList

            // Each range key is five characters. The first three give the magnitude, either
            // zero-padded ("004") or with a decimal point ("1.6", "0.5"). The last two give a unit
            // letter matching the text (B bar, M mbar, L Pa, K kPa, G MPa, P psi, N inH2O) and
            // then a letter that is D for the "±" ranges. Keys that share a text, such as "001BA"
            // and "001BG", are still distinct, so they produce different part numbers.
            ObservableCollection<ComboMaster> PressureRangeList = new ObservableCollection<ComboMaster>();         
            // The range key occupies characters eight to twelve of the part number. Its TextValue
            // is used twice in the final projection: as the first segment of DisplayText, and
            // unchanged as PressureUnits. So PressureUnits holds the whole range text, such as 0
            // bar to 1 bar, not only a unit name.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001BA", TextValue = "0 bar to 1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004BA", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006BA", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010BA", TextValue = "0 bar to 10 bar"});
            // 1.6MD keeps the decimal point inside the key, so the part number itself contains a
            // dot. For example, package D, port NN, option N, output A, transfer A and supply 3
            // give SSCDNNN1.6MDAA3.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6MD", TextValue = "±1.6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5MD", TextValue = "±2.5 mbar"});
            // 004MD shows the padded form: 004 is padded to three characters so the key keeps its
            // fixed width of five.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004MD", TextValue = "±4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006MD", TextValue = "±6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010MD", TextValue = "±10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "016MD", TextValue = "±16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "025MD", TextValue = "±25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "040MD", TextValue = "±40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060MD", TextValue = "±60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100MD", TextValue = "±100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160MD", TextValue = "±160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250MD", TextValue = "±250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400MD", TextValue = "±400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600MD", TextValue = "±600 mbar"});
            // ±1 bar uses key 001BD. The final D separates it from 001BA and 001BG, which both
            // read 0 bar to 1 bar, so all three produce different part numbers.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001BD", TextValue = "±1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6BD", TextValue = "±1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5BD", TextValue = "±2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004BD", TextValue = "±4 bar"});
            // The MG group starts at 2.5 mbar, while the MD group starts at 1.6 mbar. A range
            // exists for a package only if a row for it is listed, so no 1.6MG part is generated.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400MG", TextValue = "0 bar to 400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600MG", TextValue = "0 bar to 600 mbar"});
            // 001BG repeats the text of 001BA. DisplayText begins with this text, so the two
            // ranges produce parts whose display texts are identical while their part numbers
            // differ. DisplayText therefore cannot tell them apart.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001BG", TextValue = "0 bar to 1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004BG", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006BG", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010BG", TextValue = "0 bar to 10 bar"});
            // The KA rows 100KA to 600KA share their texts with 100KG to 600KG further down, and
            // 001GA shares its text with 001GG. Each such pair again gives two part numbers per
            // displayed range text.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa"});
            // L stands for Pa in these keys. The LD rows start at 160, so no smaller ± range in Pa
            // is generated.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160LD", TextValue = "±160 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250LD", TextValue = "±250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400LD", TextValue = "±400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600LD", TextValue = "±600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001KD", TextValue = "±1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6KD", TextValue = "±1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5KD", TextValue = "±2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004KD", TextValue = "±4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006KD", TextValue = "±6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010KD", TextValue = "±10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "016KD", TextValue = "±16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "025KD", TextValue = "±25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "040KD", TextValue = "±40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060KD", TextValue = "±60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100KD", TextValue = "±100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160KD", TextValue = "±160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250KD", TextValue = "±250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400KD", TextValue = "±400 kPa"});
            // The LG rows start at 250 rather than 160 as in the LD group. Each group's span is
            // set only by the rows written here, not by any rule in the code.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa"});
            // The PA rows come before the ND rows. The order of the range rows within a package
            // sets the order in which ranges appear for each port and option in the final list.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "015PA", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "030PA", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060PA", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100PA", TextValue = "0 psi to 100 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "150PA", TextValue = "0 psi to 150 psi"});
            // In 0.5ND, the decimal point takes the place of a digit, which keeps the key at five
            // characters.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "0.5ND", TextValue = "±0.5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001ND", TextValue = "±1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "002ND", TextValue = "±2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004ND", TextValue = "±4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "005ND", TextValue = "±5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010ND", TextValue = "±10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "020ND", TextValue = "±20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "030ND", TextValue = "±30 inH2O"});
            // The PD group has five rows (1, 5, 15, 30 and 60 psi), while the PG group below has
            // seven. A package offers exactly the rows listed, with no interpolation between them.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001PD", TextValue = "±1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "005PD", TextValue = "±5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "015PD", TextValue = "±15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "030PD", TextValue = "±30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060PD", TextValue = "±60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "001PG", TextValue = "0 psi to 1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "005PG", TextValue = "0 psi to 5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "015PG", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "030PG", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "060PG", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "100PG", TextValue = "0 psi to 100 psi"});
            // This is the 118th D range. Each range added or removed changes the part count by 8 ×
            // 4 × 8 × 4 × 2 = 2,048 for D or M, and by 17 × 4 × 8 × 4 × 2 = 4,352 for S.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "150PG", TextValue = "0 psi to 150 psi"});
            
            // This block repeats the D ranges under package M. A range added under one package
            // appears only for parts of that package.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001BA", TextValue = "0 bar to 1 bar"});
            // The M block must list a range for M to offer it. A key left out of this block would
            // be absent from every M part with no error raised, because an unmatched key just
            // yields fewer join rows.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004BA", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006BA", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010BA", TextValue = "0 bar to 10 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6MD", TextValue = "±1.6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5MD", TextValue = "±2.5 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004MD", TextValue = "±4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006MD", TextValue = "±6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010MD", TextValue = "±10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "016MD", TextValue = "±16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "025MD", TextValue = "±25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "040MD", TextValue = "±40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060MD", TextValue = "±60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100MD", TextValue = "±100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160MD", TextValue = "±160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250MD", TextValue = "±250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400MD", TextValue = "±400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600MD", TextValue = "±600 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001BD", TextValue = "±1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6BD", TextValue = "±1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5BD", TextValue = "±2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004BD", TextValue = "±4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400MG", TextValue = "0 bar to 400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600MG", TextValue = "0 bar to 600 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001BG", TextValue = "0 bar to 1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004BG", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006BG", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010BG", TextValue = "0 bar to 10 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160LD", TextValue = "±160 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250LD", TextValue = "±250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400LD", TextValue = "±400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600LD", TextValue = "±600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001KD", TextValue = "±1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6KD", TextValue = "±1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5KD", TextValue = "±2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004KD", TextValue = "±4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006KD", TextValue = "±6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010KD", TextValue = "±10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "016KD", TextValue = "±16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "025KD", TextValue = "±25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "040KD", TextValue = "±40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060KD", TextValue = "±60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100KD", TextValue = "±100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160KD", TextValue = "±160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250KD", TextValue = "±250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400KD", TextValue = "±400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "015PA", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "030PA", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060PA", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100PA", TextValue = "0 psi to 100 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "150PA", TextValue = "0 psi to 150 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "0.5ND", TextValue = "±0.5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001ND", TextValue = "±1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "002ND", TextValue = "±2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004ND", TextValue = "±4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "005ND", TextValue = "±5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010ND", TextValue = "±10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "020ND", TextValue = "±20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "030ND", TextValue = "±30 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001PD", TextValue = "±1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "005PD", TextValue = "±5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "015PD", TextValue = "±15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "030PD", TextValue = "±30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060PD", TextValue = "±60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "001PG", TextValue = "0 psi to 1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "005PG", TextValue = "0 psi to 5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "015PG", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "030PG", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "060PG", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "100PG", TextValue = "0 psi to 100 psi"});
            // End of the M block. PressureRangeList now holds 236 rows, and the S block below
            // brings it to 354.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "M", KeyValue = "150PG", TextValue = "0 psi to 150 psi"});
            
            // This block repeats the same 118 ranges under package S.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001BA", TextValue = "0 bar to 1 bar"});
            // PressureRangeList is an ObservableCollection while the other lists are plain
            // List<ComboMaster>. Here it is only read as a join source, so its change
            // notifications play no part in this method.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004BA", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006BA", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010BA", TextValue = "0 bar to 10 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6MD", TextValue = "±1.6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5MD", TextValue = "±2.5 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004MD", TextValue = "±4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006MD", TextValue = "±6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010MD", TextValue = "±10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "016MD", TextValue = "±16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "025MD", TextValue = "±25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "040MD", TextValue = "±40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060MD", TextValue = "±60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100MD", TextValue = "±100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160MD", TextValue = "±160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250MD", TextValue = "±250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400MD", TextValue = "±400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600MD", TextValue = "±600 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001BD", TextValue = "±1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6BD", TextValue = "±1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5BD", TextValue = "±2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004BD", TextValue = "±4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400MG", TextValue = "0 bar to 400 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600MG", TextValue = "0 bar to 600 mbar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001BG", TextValue = "0 bar to 1 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004BG", TextValue = "0 bar to 4 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006BG", TextValue = "0 bar to 6 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010BG", TextValue = "0 bar to 10 bar"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160LD", TextValue = "±160 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250LD", TextValue = "±250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400LD", TextValue = "±400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600LD", TextValue = "±600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001KD", TextValue = "±1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6KD", TextValue = "±1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5KD", TextValue = "±2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004KD", TextValue = "±4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006KD", TextValue = "±6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010KD", TextValue = "±10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "016KD", TextValue = "±16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "025KD", TextValue = "±25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "040KD", TextValue = "±40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060KD", TextValue = "±60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100KD", TextValue = "±100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160KD", TextValue = "±160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250KD", TextValue = "±250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400KD", TextValue = "±400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "015PA", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "030PA", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060PA", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100PA", TextValue = "0 psi to 100 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "150PA", TextValue = "0 psi to 150 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "0.5ND", TextValue = "±0.5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001ND", TextValue = "±1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "002ND", TextValue = "±2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004ND", TextValue = "±4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "005ND", TextValue = "±5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010ND", TextValue = "±10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "020ND", TextValue = "±20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "030ND", TextValue = "±30 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001PD", TextValue = "±1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "005PD", TextValue = "±5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "015PD", TextValue = "±15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "030PD", TextValue = "±30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060PD", TextValue = "±60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "001PG", TextValue = "0 psi to 1 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "005PG", TextValue = "0 psi to 5 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "015PG", TextValue = "0 psi to 15 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "030PG", TextValue = "0 psi to 30 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "060PG", TextValue = "0 psi to 60 psi"});
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "100PG", TextValue = "0 psi to 100 psi"});
            // This is the last of the 354 range rows. The join builds one lookup over this whole
            // collection, keyed by ParentValue, and probes it with each package key. So the three
            // blocks could appear in any order without changing which ranges a package gets; only
            // the order within a block affects the final list.
            PressureRangeList.Add(new ComboMaster(){ParentValue = "S", KeyValue = "150PG", TextValue = "0 psi to 150 psi"});
            
            #endregion

			#region OutputTypeList
			
			// Output keys are one character. "3" is also a supply voltage key, but the two sit at
			// different positions in the part number, so they cannot be confused there.
			List<ComboMaster> OutputTypeList = new List<ComboMaster>();         
			// The output key is the thirteenth character. A, S and the digits 2 to 7 are all
			// single characters, and every package offers all eight, so the output never depends
			// on the chosen port or range.
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "A", TextValue = "Analog output type"});
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "S", TextValue = "SPI output type"});  
			// Only the text, not the key, carries the I²C address. DisplayText copies this text,
			// so the address appears in the display text while the part number shows only the
			// digit.
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "2", TextValue = "I²C, Address 0x28"});
			// Key 3 can appear twice in one part number. For example, SSCDNNN001BA3A3 has output 3
			// as the thirteenth character and supply 3 as the fifteenth; only the position tells
			// them apart.
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "3", TextValue = "I²C, Address 0x38"});  
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "4", TextValue = "I²C, Address 0x48"});
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "5", TextValue = "I²C, Address 0x58"});  
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "6", TextValue = "I²C, Address 0x68"});
			// 7 is the last output for each package. Within one range in the final list, the
			// outputs therefore run A, S, 2 through 7, and each is repeated for four transfer
			// functions and two supplies.
			OutputTypeList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "7", TextValue = "I²C, Address 0x78"});
            // DisplayText is built only from the range, output, transfer function and supply
            // texts, joined with comma and space; package, port and option never appear in it.
            // Within package D, the 8 ports × 4 options = 32 parts that share a range, output,
            // transfer function and supply all show the same DisplayText.
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "A", TextValue = "Analog output type" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "S", TextValue = "SPI output type" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "2", TextValue = "I²C, Address 0x28" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "3", TextValue = "I²C, Address 0x38" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "4", TextValue = "I²C, Address 0x48" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "5", TextValue = "I²C, Address 0x58" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "6", TextValue = "I²C, Address 0x68" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "7", TextValue = "I²C, Address 0x78" });
            // The S rows bring the output list to 24 rows, 8 per package. After the output join,
            // each port, option and range row becomes eight rows.
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "A", TextValue = "Analog output type" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "S", TextValue = "SPI output type" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "2", TextValue = "I²C, Address 0x28" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "3", TextValue = "I²C, Address 0x38" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "4", TextValue = "I²C, Address 0x48" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "5", TextValue = "I²C, Address 0x58" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "6", TextValue = "I²C, Address 0x68" });
            OutputTypeList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "7", TextValue = "I²C, Address 0x78" });

			#endregion

			#region TransferFunctionList
			
			// Transfer function keys A, B, C and F form the fourteenth character. Unlike the other
			// lists, this key also feeds a derived value: IsTemperature is false for A and C and
			// true for every other key. A new key added here would count as having temperature
			// output unless it is also named in that test.
			List<ComboMaster> TransferFunctionList = new List<ComboMaster>();    
			// A gives IsTemperature false. For example, SSCDNNN001BAAA3 has transfer key A and
			// gets false; changing its fourteenth character to F, giving SSCDNNN001BAAF3, gives
			// true.
			TransferFunctionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode"});
			// B gives IsTemperature true. The test uses string Equals, which is ordinal and
			// case-sensitive, so a lowercase a or c would also give true.
			TransferFunctionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled"}); 
			// C gives IsTemperature false. The flag looks only at the key, so the sleep-mode part
			// of the text has no effect on it.
			TransferFunctionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "C", TextValue = "5% to 85% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled"});
			// F gives IsTemperature true, as B does.
			TransferFunctionList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "F", TextValue = "4% to 94% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode"});

            // The M rows reuse the D keys. Only the key drives IsTemperature, so a text here can
            // be edited without changing that flag, but the edit shows up in the DisplayText of
            // every M part with this key.
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "C", TextValue = "5% to 85% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "F", TextValue = "4% to 94%  of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" });

            // The S rows bring the transfer list to twelve rows, four per package, so the transfer
            // join multiplies the row count by four.
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "C", TextValue = "5% to 85%  of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "F", TextValue = "4% to 94% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" });
			#endregion
            
			#region SupplyVoltageList
			
			// The supply key is the last character of the part number. "3" here means 3.3 Vdc, as
			// the text says.
			List<ComboMaster> SupplyVoltageList = new List<ComboMaster>();    
			// The supply key is joined last, so it varies fastest in the final list. Each part
			// therefore appears as an adjacent pair that differs only in the fifteenth character:
			// first the 3 version, then the 5 version.
			SupplyVoltageList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "3", TextValue = "3.3 Vdc supply voltage."}); 
			SupplyVoltageList.Add(new ComboMaster(){ParentValue = "D", KeyValue = "5", TextValue = "5.0 Vdc supply voltage."});
            // These M rows copy the D supply rows. Without them, M would drop out in this last
            // join, even though every earlier join had produced rows for it.
            SupplyVoltageList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "3", TextValue = "3.3 Vdc supply voltage." });
            SupplyVoltageList.Add(new ComboMaster() { ParentValue = "M", KeyValue = "5", TextValue = "5.0 Vdc supply voltage." });
            SupplyVoltageList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "3", TextValue = "3.3 Vdc supply voltage." });
            // This is the last table row; everything below only combines these tables. Every field
            // has a fixed width, and no package lists a key twice in any table, so no two
            // generated rows share a PartNumber. Whether the closing Distinct removes anything
            // depends on how PartMaster defines equality, which this method does not set.
            SupplyVoltageList.Add(new ComboMaster() { ParentValue = "S", KeyValue = "5", TextValue = "5.0 Vdc supply voltage." });
			#endregion
		
			#region PackageType Join PressurePortType				
			// These are inner joins, so an entry whose ParentValue matches no package KeyValue is
			// dropped silently. A package with no entries in any one list produces no parts at
			// all. Matching uses the default string equality, which is ordinal and case-sensitive,
			// so "d" would not match "D". The port list is the outer sequence, and join keeps
			// outer order, so the final list is ordered by this list first. The supply voltage
			// varies fastest. This step yields 33 rows (8 + 8 + 17).
			var PackagePressurePort = from objPressurePortList in PressurePortList
																			join objpackageList in packageList on objPressurePortList.ParentValue equals objpackageList.KeyValue
			 															select new
                                                                            {
																				// The anonymous row keeps the whole port and package
																				// objects rather than just their keys, so later
																				// steps can still read ParentValue and TextValue
																				// from them. Enumerable.Join builds a lookup from
																				// packageList keyed by KeyValue, then walks the port
																				// list in order. A port whose ParentValue is null
																				// never matches, because join lookups do not match
																				// null keys.
																				objPressurePortList,
                                                                                objpackageList
            		         														  };
			
			#endregion

			#region PackagePressurePort Join OptionList
			
			// Every join from here on matches on the package key, never on the key of the list
			// joined before it. So within one package, every option pairs with every port, every
			// range with every option, and so on. No rule here excludes any combination inside a
			// package.
			var PackagePressurePortOptionList = from e in PackagePressurePort
																							join objOptionList in OptionList on e.objpackageList.KeyValue equals objOptionList.ParentValue
																							select new
                                                                                            {
                                                                                                // The key read here, e.objpackageList.KeyValue, is
                                                                                                // one level into the row built above. An option row
                                                                                                // whose ParentValue names no package is never
                                                                                                // reached, because the option lookup is probed only
                                                                                                // with package keys.
                                                                                                e,
																							        objOptionList
            		                                                                         };
			#endregion
						
			#region PackageType Join PressurePortType Join OptionList Join PressureRangeList
			// Each added list multiplies the row count by the number of its entries under the same
			// package; here that is 118 ranges.
			var PackagePressurePortOptionListPressureRangeList = from e in PackagePressurePortOptionList
																								           join objPressureRangeList in PressureRangeList on e.e.objpackageList.KeyValue equals objPressureRangeList.ParentValue
																								           select new
                                                                        {
																										// After this join there are 132 × 118 = 15,576 rows:
																										// 32 × 118 each for D and M, and 68 × 118 for S. The
																										// range lookup is built from PressureRangeList when
																										// this query is first enumerated, not when the
																										// variable is assigned.
																										e,
																										objPressureRangeList	
																										};
			#endregion

			#region PackageType Join PressurePortType Join OptionList Join PressureRangeList Join OutputTypeList
			// Each join wraps the previous row as "e", so reaching the package from here takes
			// three ".e" steps. Every further join adds one more level to each of these paths.
			var PackagePressurePortOptionListPressureRangeListOutputTypeList = from e in PackagePressurePortOptionListPressureRangeList
																												join objOutputTypeList in OutputTypeList on e.e.e.objpackageList.KeyValue equals objOutputTypeList.ParentValue
            																												select new
                                                                                    {
																												// The output join gives 15,576 × 8 = 124,608 rows.
																												// Each query variable only describes the next step.
																												// Enumerating any of them on its own would rerun
																												// every earlier join from the start.
																												e,
																												objOutputTypeList
            		    																										};		
			
			#endregion
       
			#region PackageType Join PressurePortType Join OptionList Join PressureRangeList Join OutputTypeList Join TransferFunctionList
			// After this join, reaching the package takes four ".e" steps. The final projection
			// below needs five.
			var PackagePressurePortOptionListPressureRangeListOutputTypeListTransferFunctionList = from e in PackagePressurePortOptionListPressureRangeListOutputTypeList
																												           join objTransferFunctionList in TransferFunctionList on e.e.e.e.objpackageList.KeyValue equals objTransferFunctionList.ParentValue
																												           select new
                                                                                                                            {
																																// The transfer join gives 124,608 × 4 = 498,432
																																// rows, which the supply join doubles to 996,864. In
																																// the final projection, the supply row is read
																																// directly, the transfer function through one e, the
																																// output through two, the range through three, the
																																// option through four, and the port and package
																																// through five. A join inserted between two steps
																																// would shift every path above it by one level.
																																e,
																																objTransferFunctionList
            		                                                                                            };		
			
			#endregion
                        
			#region PackageType Join PressurePortType Join OptionList Join PressureRangeList Join OutputTypeList Join TransferFunctionList Join SupplyVoltageList
			// Nothing runs until this constructor enumerates the query; the joins above are
			// deferred. With the lists as they stand, the query yields 996,864 rows. Package D
			// gives 8 ports × 4 options × 118 ranges × 8 outputs × 4 transfer functions × 2
			// supplies = 241,664 rows, M gives the same, and S, with 17 ports, gives 513,536. Each
			// call assigns a new collection instead of clearing the old one, so anything still
			// holding the previous instance keeps its old contents.
			PressurePartNumberListSSC = new ObservableCollection<PartMaster>(
			    (from e in PackagePressurePortOptionListPressureRangeListOutputTypeListTransferFunctionList
			        join objSupplyVoltageList in SupplyVoltageList on e.e.e.e.e.objpackageList.KeyValue equals
			            objSupplyVoltageList.ParentValue
			        select new PartMaster()
			    {
			        // This copies the family prefix "SSC" from the package row, not the package
			        // code.
			        ParentValue = e.e.e.e.e.objpackageList.ParentValue,
			        PartNumber =
			            e.e.e.e.e.objpackageList.ParentValue + e.e.e.e.e.objpackageList.KeyValue +
			            e.e.e.e.e.objPressurePortList.KeyValue +
			            e.e.e.e.objOptionList.KeyValue +
			            e.e.e.objPressureRangeList.KeyValue +
			            e.e.objOutputTypeList.KeyValue +
			            e.objTransferFunctionList.KeyValue +
			            objSupplyVoltageList.KeyValue,
			        IsTemperature =(e.objTransferFunctionList.KeyValue.Equals("A")  || e.objTransferFunctionList.KeyValue.Equals("C"))? false: true,
			        DisplayText=e.e.e.objPressureRangeList.TextValue + ", " + e.e.objOutputTypeList.TextValue + ", " + e.objTransferFunctionList.TextValue + ", " + objSupplyVoltageList.TextValue,
			        ImagePath = "/Images/PartImages/HSC/" + e.e.e.e.e.objpackageList.KeyValue + e.e.e.e.e.objPressurePortList.KeyValue + ".jpg",
			        IslabelVisible = true,
			        PressureUnits=e.e.e.objPressureRangeList.TextValue

			    }
			    ).Distinct());

			#endregion
		}    
    }
}
