/*
 * Fills a caller-supplied list with a fixed catalogue of DiyMaterialInfo entries, and picks one of
 * two hard-coded tables by the running App's culture name. SetMaterialTable empties the list,
 * reads curCulture from the App instance and compares its Name with a string from EmbeddedStrings.
 * It then appends 44 entries in a fixed order of groups, each group sharing a Resources string as
 * its second argument. The two tables differ in which EmbeddedStrings method supplies each entry's
 * third argument and, for six of the steel entries, in the last two numbers. Nothing is kept
 * between calls, so every call rebuilds the list from scratch.
 */
using System.Collections.Generic;
using System.Windows;
using Manipulation;
using OpenTK;
using OpenTK.Graphics;
using telvoVia.Properties;

namespace telvoVia
{
	/// <summary>
	/// Static holder with no fields; its one method is the whole catalogue, so there is nothing to
	/// construct or initialise before calling it.
	/// </summary>
	public static class DiyMaterialTable
	{
		/// <summary>
		/// The list is taken by ref but is never reassigned, so the caller's own list object is the
		/// one emptied and refilled. A null list throws NullReferenceException at the Clear call,
		/// before the culture is read. Either branch leaves exactly 44 entries, appended in the
		/// same group order: wave board (5), steel angle (4), steel flatbar (4), steel pipe (4),
		/// steel_h (4), steel_c (3), steel_t (4), aluminium angle (4), flatbar (4), pipe (4) and
		/// channel (4).
		/// </summary>
		public static void SetMaterialTable(ref List<DiyMaterialInfo> list)
		{
			// Clearing first keeps repeated calls from piling up entries; without it, a second
			// call would leave 88 entries with every material listed twice. Whatever the caller
			// had in the list before is discarded.
			list.Clear();
			// The cast throws InvalidCastException if the current WPF Application is not an App.
			// String == is an ordinal, case-sensitive comparison, so only an exact match of the
			// culture Name takes this branch. A name that differs in case, or a neutral name where
			// a specific one is expected, falls through to the else branch.
			if (((App)Application.Current).curCulture.Name == EmbeddedStrings.DecodeText024())
			{
				// Wave board group: all five entries share Resources.grpdiyMatWaveBoard, the
				// Vector3 (0.655, 0.009, 1.82) and the ninth argument (1, 0, 1). Color4 takes red,
				// green, blue and alpha in that order. This first entry has alpha 0.8, the only
				// alpha below 1 in either table; every other entry passes 1.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsl(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dsm(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.0007f, new Color4(0.8f, 0.8f, 1f, 0.8f), 0.5f, new Vector3(1f, 0f, 1f), 1200f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsn(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dso(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.00019f, new Color4(0.1f, 0.4f, 0.1f, 1f), 0.2f, new Vector3(1f, 0f, 1f), 2330f, 800f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsp(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dsq(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.00027f, new Color4(0.4f, 0.4f, 0.4f, 1f), 0.5f, new Vector3(1f, 0f, 1f), 3240f, 1000f, 0f, "", ""));
				// The type switches here from diyMatTypeWaveBoard1 to diyMatTypeWaveBoard2 for the
				// last two wave board entries, while the shared second argument and vectors stay
				// the same. The group's DiyMaterialType is therefore not one-to-one with its
				// Resources string.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsr(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dss(), DiyMaterialType.diyMatTypeWaveBoard2, new Vector3(0.655f, 0.009f, 1.82f), 0.00019f, new Color4(0.96f, 0.87f, 0.79f, 1f), 0.2f, new Vector3(1f, 0f, 1f), 2110f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsu(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dsv(), DiyMaterialType.diyMatTypeWaveBoard2, new Vector3(0.655f, 0.009f, 1.82f), 0.00027f, new Color4(0.4f, 0.4f, 0.4f, 1f), 0.5f, new Vector3(1f, 0f, 1f), 3230f, 1500f, 0f, "", ""));
				// Steel angle group, all diyMatTypeSteelMaterial1. The Vector3 has equal first and
				// second components, rising from 0.02 to 0.05, and a third component of 1. From
				// this entry to the end of the table, the eighth argument is 0 for steel and the
				// ninth argument is (0, 0, 1) instead of the wave boards' (1, 0, 1). The colour
				// (0.1, 0.1, 0.2, 1) is shared by the steel angle, flatbar, pipe and steel_c
				// groups.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsw(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dsx(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.02f, 0.02f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 865.8f, 300f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsy(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dsz(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.03f, 0.03f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1333.8f, 400f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dta(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dtb(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.04f, 0.04f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1801.8f, 500f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtc(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dtd(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.05f, 0.05f, 1f), 0.004f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 2995.2f, 600f, 0f, "", ""));
				// Steel flatbar group, diyMatTypeSteelMaterial2: the Vector3's second component
				// stays at 0.003 while the first grows from 0.019 to 0.05. In every flatbar entry,
				// steel or aluminium, the sixth argument equals that second component; for
				// example, (0.019, 0.003, 1) is passed with 0.003.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dte(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dtf(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.019f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 444.6f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtg(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dth(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.025f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 585f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dti(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dtj(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.032f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 748.8f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtk(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dtl(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.05f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1170f, 300f, 0f, "", ""));
				// Steel pipe group, diyMatTypeSteelMaterial3, with equal first and second
				// components. The sixth argument is 0.0016 for the first three entries and 0.0023
				// for the 0.03 entry.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtm(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dtn(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.019f, 0.019f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 868.6f, 450f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dto(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dtp(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.021f, 0.021f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 968.4f, 550f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtq(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dtr(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.025f, 0.025f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1168.1f, 650f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dts(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dtt(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.03f, 0.03f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1987.7f, 750f, 0f, "", ""));
				// The local text holds the current group's Resources string. Each entry passes it
				// as the second argument and also as the front of the third argument, so a third
				// argument reads as the group string followed by an EmbeddedStrings suffix. It is
				// reassigned at the start of the steel_c and steel_t groups, and each entry uses
				// the value current at its own line.
				string text = Resources.grpdiyMatSteel_h;
				// Steel_h group, diyMatTypeSteelMaterial5, with colour (0.54, 0, 0, 1), which the
				// steel_t group also uses. The first two entries pass the same suffix, so their
				// third arguments are identical strings. They are told apart by their first
				// argument, the Vector3's third component (1 against 6) and the last two numbers.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtu(), text, text + EmbeddedStrings.dtv(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.1f, 0.1f, 1f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 16900f, 3200f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtw(), text, text + EmbeddedStrings.dtv(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.1f, 0.1f, 6f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 101688f, 14000f, 0f, "", ""));
				// In this branch the last two numbers of the 0.15 and 0.2 entries are 42952 and
				// 68821. The else branch passes 43000 and 69000 for the same entries while the
				// other numbers match, so an edit to one table is not carried into the other.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtx(), text, text + EmbeddedStrings.dty(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.15f, 0.15f, 6f), 0.01f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 186751f, 42952f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtz(), text, text + EmbeddedStrings.dua(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.2f, 0.2f, 6f), 0.012f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 299226f, 68821f, 0f, "", ""));
				// Steel_c group, diyMatTypeSteelMaterial6, with three entries only. Unlike the
				// angle and pipe groups, the Vector3's first and second components differ here;
				// for example, 0.06 and 0.03.
				text = Resources.grpdiyMatSteel_c;
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dub(), text, text + EmbeddedStrings.duc(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.06f, 0.03f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 2250f, 702f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dud(), text, text + EmbeddedStrings.due(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.075f, 0.045f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 3250f, 1014f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duf(), text, text + EmbeddedStrings.dug(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.1f, 0.05f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 4060f, 1296f, 0f, "", ""));
				// Steel_t group, diyMatTypeSteelMaterial7, with a third Vector3 component of 4. In
				// this branch the first entry passes 71400 and 14000 as its last two numbers,
				// while the else branch passes 14900 and 12000. All four steel_t entries differ
				// between the branches in both of those numbers.
				text = Resources.grpdiyMatSteel_t;
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duh(), text, text + EmbeddedStrings.dui(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.05f, 0.05f, 4f), 0.005f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 71400f, 14000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duj(), text, text + EmbeddedStrings.duk(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.05f, 0.075f, 4f), 0.006f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 128000f, 25000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dul(), text, text + EmbeddedStrings.dum(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.075f, 0.1f, 4f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 173000f, 34000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dun(), text, text + EmbeddedStrings.duo(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.125f, 0.125f, 4f), 0.006f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 192000f, 38000f, 0f, "", ""));
				// Aluminium angle group, diyMatTypeAlumiMaterial1. All four aluminium groups share
				// the colour (0.8, 0.8, 0.8, 1) and the eighth argument 0.6, and they use
				// AlumiMaterial1 to AlumiMaterial4 in that order. Their numbers are the same in
				// both branches.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dup(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.duq(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.015f, 0.015f, 1f), 0.0015f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 115.4f, 310f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dur(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.dus(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 205.2f, 520f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dut(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.duu(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.03f, 0.03f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 313.2f, 800f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duv(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.duw(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.04f, 0.04f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 421.2f, 1000f, 0f, "", ""));
				// Aluminium flatbar group, diyMatTypeAlumiMaterial2. As with the steel flatbars,
				// the sixth argument matches the Vector3's second component: 0.002 for the first
				// two entries and 0.003 for the last two.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dux(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.duy(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.01f, 0.002f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 54f, 200f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duz(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dva(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.02f, 0.002f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 108f, 300f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvb(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dvc(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.02f, 0.003f, 1f), 0.003f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 162f, 450f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvd(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dve(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.03f, 0.003f, 1f), 0.003f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 243f, 650f, 0f, "", ""));
				// Aluminium pipe group, diyMatTypeAlumiMaterial3, with equal first and second
				// components from 0.015 to 0.04. The sixth argument is 0.0015 for the smallest
				// entry and 0.002 for the rest.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvf(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dvg(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.015f, 0.015f, 1f), 0.0015f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 218.7f, 600f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvh(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dvi(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 388.8f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvj(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dvk(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.03f, 0.03f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 604.8f, 1400f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvl(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dvm(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.04f, 0.04f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 820.8f, 1900f, 0f, "", ""));
				// Aluminium channel group, diyMatTypeAlumiMaterial4 and the last group in the
				// table. After its fourth entry the method returns with the list holding 44 items.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvn(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dvo(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.01f, 0.01f, 1f), 0.0016f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 115.7f, 350f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvp(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dvq(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.015f, 0.015f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 221.4f, 600f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvr(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dvs(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 302.4f, 700f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvt(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dvu(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.03f, 0.03f, 1f), 0.0024f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 552.1f, 1400f, 0f, "", ""));
			}
			else
			{
				// Taken for any culture name other than the exact match above. The entries use the
				// same first-argument methods, second arguments and DiyMaterialType values in the
				// same order, so a given position carries the same first argument in both
				// branches. Only the third argument's EmbeddedStrings method changes; here it is
				// dvv where the other branch uses dsm.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsl(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dvv(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.0007f, new Color4(0.8f, 0.8f, 1f, 0.8f), 0.5f, new Vector3(1f, 0f, 1f), 1200f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsn(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dvw(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.00019f, new Color4(0.1f, 0.4f, 0.1f, 1f), 0.2f, new Vector3(1f, 0f, 1f), 2330f, 800f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsp(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dvx(), DiyMaterialType.diyMatTypeWaveBoard1, new Vector3(0.655f, 0.009f, 1.82f), 0.00027f, new Color4(0.4f, 0.4f, 0.4f, 1f), 0.5f, new Vector3(1f, 0f, 1f), 3240f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsr(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dvy(), DiyMaterialType.diyMatTypeWaveBoard2, new Vector3(0.655f, 0.009f, 1.82f), 0.00019f, new Color4(0.96f, 0.87f, 0.79f, 1f), 0.2f, new Vector3(1f, 0f, 1f), 2110f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsu(), Resources.grpdiyMatWaveBoard, EmbeddedStrings.dvz(), DiyMaterialType.diyMatTypeWaveBoard2, new Vector3(0.655f, 0.009f, 1.82f), 0.00027f, new Color4(0.4f, 0.4f, 0.4f, 1f), 0.5f, new Vector3(1f, 0f, 1f), 3230f, 1500f, 0f, "", ""));
				// From the steel angle group on, the wave board rule still holds in this branch:
				// the ninth argument becomes (0, 0, 1) and stays that way, and the steel numbers
				// match the other branch up to the steel_h group.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsw(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dwa(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.02f, 0.02f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 865.8f, 300f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dsy(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dwb(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.03f, 0.03f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1333.8f, 400f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dta(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dwc(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.04f, 0.04f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1801.8f, 500f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtc(), Resources.grpdiyMatSteelAngle, EmbeddedStrings.dwd(), DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.05f, 0.05f, 1f), 0.004f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 2995.2f, 600f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dte(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dwe(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.019f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 444.6f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtg(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dwf(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.025f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 585f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dti(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dwg(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.032f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 748.8f, 250f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtk(), Resources.grpdiyMatSteelFlatbar, EmbeddedStrings.dwh(), DiyMaterialType.diyMatTypeSteelMaterial2, new Vector3(0.05f, 0.003f, 1f), 0.003f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1170f, 300f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtm(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dwi(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.019f, 0.019f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 868.6f, 450f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dto(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dwj(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.021f, 0.021f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 968.4f, 550f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtq(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dwk(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.025f, 0.025f, 1f), 0.0016f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1168.1f, 650f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dts(), Resources.grpdiyMatSteelPipe, EmbeddedStrings.dwl(), DiyMaterialType.diyMatTypeSteelMaterial3, new Vector3(0.03f, 0.03f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 1987.7f, 750f, 0f, "", ""));
				// The local text plays the same role as in the other branch, giving both the
				// second argument and the prefix of the third. The first two steel_h entries again
				// share one suffix, dwm here, so their third arguments are equal.
				string text = Resources.grpdiyMatSteel_h;
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtu(), text, text + EmbeddedStrings.dwm(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.1f, 0.1f, 1f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 16900f, 3200f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtw(), text, text + EmbeddedStrings.dwm(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.1f, 0.1f, 6f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 101688f, 14000f, 0f, "", ""));
				// These two entries end with 43000 and 69000, where the other branch has 42952 and
				// 68821. The first two steel_h entries match the other branch in every number.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtx(), text, text + EmbeddedStrings.dwn(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.15f, 0.15f, 6f), 0.01f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 186751f, 43000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dtz(), text, text + EmbeddedStrings.dwo(), DiyMaterialType.diyMatTypeSteelMaterial5, new Vector3(0.2f, 0.2f, 6f), 0.012f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 299226f, 69000f, 0f, "", ""));
				text = Resources.grpdiyMatSteel_c;
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dub(), text, text + EmbeddedStrings.dwp(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.06f, 0.03f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 2250f, 702f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dud(), text, text + EmbeddedStrings.dwq(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.075f, 0.045f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 3250f, 1014f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duf(), text, text + EmbeddedStrings.dwr(), DiyMaterialType.diyMatTypeSteelMaterial6, new Vector3(0.1f, 0.05f, 1f), 0.0023f, new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 4060f, 1296f, 0f, "", ""));
				text = Resources.grpdiyMatSteel_t;
				// The steel_t numbers here are 14900/12000, 22419/19500, 41950/36500 and
				// 45969/40000 for the four entries in order. The other branch passes 71400/14000,
				// 128000/25000, 173000/34000 and 192000/38000 for the same vectors and
				// thicknesses.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duh(), text, text + EmbeddedStrings.dws(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.05f, 0.05f, 4f), 0.005f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 14900f, 12000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duj(), text, text + EmbeddedStrings.dwt(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.05f, 0.075f, 4f), 0.006f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 22419f, 19500f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dul(), text, text + EmbeddedStrings.dwu(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.075f, 0.1f, 4f), 0.008f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 41950f, 36500f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dun(), text, text + EmbeddedStrings.dwv(), DiyMaterialType.diyMatTypeSteelMaterial7, new Vector3(0.125f, 0.125f, 4f), 0.006f, new Color4(0.54f, 0f, 0f, 1f), 0f, new Vector3(0f, 0f, 1f), 45969f, 40000f, 0f, "", ""));
				// From here to the end, every numeric argument matches the aluminium entries in
				// the other branch; only the third argument's EmbeddedStrings method differs.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dup(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.dww(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.015f, 0.015f, 1f), 0.0015f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 115.4f, 310f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dur(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.dwx(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 205.2f, 520f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dut(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.dwy(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.03f, 0.03f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 313.2f, 800f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duv(), Resources.grpdiyMatAlumiAngle, EmbeddedStrings.dwz(), DiyMaterialType.diyMatTypeAlumiMaterial1, new Vector3(0.04f, 0.04f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 421.2f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dux(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dxa(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.01f, 0.002f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 54f, 200f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.duz(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dxb(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.02f, 0.002f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 108f, 300f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvb(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dxc(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.02f, 0.003f, 1f), 0.003f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 162f, 450f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvd(), Resources.grpdiyMatAlumiFlatbar, EmbeddedStrings.dxd(), DiyMaterialType.diyMatTypeAlumiMaterial2, new Vector3(0.03f, 0.003f, 1f), 0.003f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 243f, 650f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvf(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dxe(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.015f, 0.015f, 1f), 0.0015f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 218.7f, 600f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvh(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dxf(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 388.8f, 1000f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvj(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dxg(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.03f, 0.03f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 604.8f, 1400f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvl(), Resources.grpdiyMatAlumiPipe, EmbeddedStrings.dxh(), DiyMaterialType.diyMatTypeAlumiMaterial3, new Vector3(0.04f, 0.04f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 820.8f, 1900f, 0f, "", ""));
				// Last group of this branch; like the other branch, it ends the list at 44 entries
				// in the same order.
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvn(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dxi(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.01f, 0.01f, 1f), 0.0016f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 115.7f, 350f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvp(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dxj(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.015f, 0.015f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 221.4f, 600f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvr(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dxk(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.02f, 0.02f, 1f), 0.002f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 302.4f, 700f, 0f, "", ""));
				list.Add(new DiyMaterialInfo(EmbeddedStrings.dvt(), Resources.grpdiyMatAlumiChannel, EmbeddedStrings.dxl(), DiyMaterialType.diyMatTypeAlumiMaterial4, new Vector3(0.03f, 0.03f, 1f), 0.0024f, new Color4(0.8f, 0.8f, 0.8f, 1f), 0.6f, new Vector3(0f, 0f, 1f), 552.1f, 1400f, 0f, "", ""));
			}
		}
	}
}
