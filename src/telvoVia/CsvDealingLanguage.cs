/*
 * Translates between the identifiers stored in project files and what the application shows or
 * loads. It builds localized CSV header rows by joining resource strings with
 * CsvFormat.ITEM_SEPARATER. It turns stored model and genre names, given either as an internal
 * identifier or as a Japanese label, into current resource text, and returns unknown values
 * unchanged. getMeshPath resolves part names to .obj files under the application's Resources
 * folder, and setPreviousVersionImagePath and ConvertModelName build on it. getItemHeader turns a
 * folder name into a heading by dropping the first word of a tutorial resource string. No state is
 * kept: every member rereads resources or the file system on each call.
 */
using System;
using System.IO;

namespace telvoVia
{
    /// <summary>
    /// Static lookup helper. Every member is independent and can be called in any order; the only
    /// shared inputs are the generated resource class and the application root folder.
    /// </summary>
    public static class CsvDealingLanguage
    {
        /// <summary>
        /// Each header getter reads its resource on every access and caches nothing, so the text
        /// follows whatever culture the resource lookup uses at the moment of the call.
        /// </summary>
        public static string HeaderItemNoCol
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowcolHeadItemNo;
            }
        }
        public static string HeaderMatNameCol
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowcolHeadMatName;
            }
        }
        public static string HeaderTextureNo
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowTextureNo;
            }
        }
        public static string HeaderColor
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowColor;
            }
        }
        public static string HeaderThickness
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowThickness;
            }
        }
        public static string HeaderWidth
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowWidth;
            }
        }
        public static string HeaderLength
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowLength;
            }
        }
        public static string HeaderPrice
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowPrice;
            }
        }
        public static string HeaderWeight
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowWeight;
            }
        }
        public static string HeaderDiameter
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowDimeter;
            }
        }
        public static string HeaderHeight
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowHeight;
            }
        }
        public static string HeaderTransparent
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowTransparency;
            }
        }
        public static string HeaderReflecton
        {
            get
            {
                return telvoVia.Properties.Resources.ImportCsvWindowReflection;
            }
        }

        /// <summary>
        /// Header row for lumber: item number, material name, texture number, color, thickness,
        /// width, length, price, weight. That is nine names joined by eight separators, with no
        /// leading or trailing separator. The order here alone sets the column order of the emitted
        /// header.
        /// </summary>
        public static string getLumberHeader
        {
            get
            {
                return HeaderItemNoCol + CsvFormat.ITEM_SEPARATER + HeaderMatNameCol + CsvFormat.ITEM_SEPARATER + 
                    HeaderTextureNo + CsvFormat.ITEM_SEPARATER + HeaderColor + CsvFormat.ITEM_SEPARATER +
                    HeaderThickness + CsvFormat.ITEM_SEPARATER + HeaderWidth + CsvFormat.ITEM_SEPARATER +
                    HeaderLength + CsvFormat.ITEM_SEPARATER + HeaderPrice + CsvFormat.ITEM_SEPARATER +
                    HeaderWeight;
            }
        }
        /// <summary>
        /// Header row for round boards. It has the same nine-column shape as the lumber row, but
        /// width is replaced by diameter and thickness moves after length: item number, material
        /// name, texture number, color, diameter, length, thickness, price, weight.
        /// </summary>
        public static string getRoundBoardHeader
        {
            get
            {
                return HeaderItemNoCol + CsvFormat.ITEM_SEPARATER + HeaderMatNameCol + CsvFormat.ITEM_SEPARATER +
                    HeaderTextureNo + CsvFormat.ITEM_SEPARATER + HeaderColor + CsvFormat.ITEM_SEPARATER +
                    HeaderDiameter + CsvFormat.ITEM_SEPARATER + HeaderLength + CsvFormat.ITEM_SEPARATER +
                    HeaderThickness + CsvFormat.ITEM_SEPARATER + HeaderPrice + CsvFormat.ITEM_SEPARATER +
                    HeaderWeight;
            }
        }
        /// <summary>
        /// Header row for sheet material. It has no texture number and no thickness, and adds
        /// transparency and reflection after color: item number, material name, color,
        /// transparency, reflection, width, length, price, weight. That is nine columns.
        /// </summary>
        public static string getCorogetedSheetHeader
        {
            get
            {
                return HeaderItemNoCol + CsvFormat.ITEM_SEPARATER + HeaderMatNameCol + CsvFormat.ITEM_SEPARATER +
                    HeaderColor + CsvFormat.ITEM_SEPARATER + HeaderTransparent + CsvFormat.ITEM_SEPARATER +
                    HeaderReflecton + CsvFormat.ITEM_SEPARATER + HeaderWidth + CsvFormat.ITEM_SEPARATER +
                    HeaderLength + CsvFormat.ITEM_SEPARATER +
                    HeaderPrice + CsvFormat.ITEM_SEPARATER +
                    HeaderWeight;
            }
        }
        /// <summary>
        /// Header row for DIY custom items. It has seven columns and no texture, color or weight:
        /// item number, material name, thickness, width, length, height, price. Price is the last
        /// column, so the row has no trailing separator.
        /// </summary>
        public static string getDIYCustomHeaer
        {
            get
            {
                return HeaderItemNoCol + CsvFormat.ITEM_SEPARATER + HeaderMatNameCol + CsvFormat.ITEM_SEPARATER +
                    HeaderThickness + CsvFormat.ITEM_SEPARATER + HeaderWidth + CsvFormat.ITEM_SEPARATER +
                    HeaderLength + CsvFormat.ITEM_SEPARATER + HeaderHeight + CsvFormat.ITEM_SEPARATER + HeaderPrice;
            }
        }

        /// <summary>
        /// Maps a stored model name to its localized display name, and picks one of two lookup
        /// tables from stdType. Each entry matches either the internal identifier or the Japanese
        /// label, using ordinal, case-sensitive == comparison. The first match returns the resource
        /// text. Input that matches nothing in the chosen table comes back unchanged, and so does a
        /// null or empty strvalue.
        /// </summary>
        public static string getResoucesModelName(string strvalue, StandardType stdType)
        {
            // Null or empty input is returned as is, so null stays null rather than becoming an
            // empty string.
            if (string.IsNullOrEmpty(strvalue))
            {
                return strvalue;
            }

            // The check uses the enum's numeric value. Any stdType whose value lies from 0 to 5
            // inclusive selects the standard-lumber table.
            int typeNo = (int)stdType;
            // The size preset type is accepted explicitly whatever its numeric value. For example,
            // "STD_SPF2x4" with a type of value 3 returns Resources.STD_SPF2x4. The same string
            // with a type of value 7 that is not the size preset goes to the other-parts table,
            // finds no match, and is returned unchanged.
            if ((typeNo >= 0 && typeNo <= 5) || stdType == StandardType.eStandardTypeSizePreset)
            {
                    // Each test accepts two spellings: the identifier written into files, or the
                    // Japanese label. Both yield the same resource, so files saved with either
                    // form show the same localized name.
                    if (strvalue == "STD_SPF1x1" || strvalue == "標準部材 SPF材 1×1材")
                    { return telvoVia.Properties.Resources.STD_SPF1x1; }
                    if (strvalue == "STD_SPF1x2" || strvalue == "標準部材 SPF材 1×2材")
                    { return telvoVia.Properties.Resources.STD_SPF1x2; }
                    if (strvalue == "STD_SPF1x4" || strvalue == "標準部材 SPF材 1×4材")
                    { return telvoVia.Properties.Resources.STD_SPF1x4; }
                    if (strvalue == "STD_SPF1x6" || strvalue == "標準部材 SPF材 1×6材")
                    { return telvoVia.Properties.Resources.STD_SPF1x6; }
                    if (strvalue == "STD_SPF1x8" || strvalue == "標準部材 SPF材 1×8材")
                    { return telvoVia.Properties.Resources.STD_SPF1x8; }
                    if (strvalue == "STD_SPF1x10" || strvalue == "標準部材 SPF材 1×10材")
                    { return telvoVia.Properties.Resources.STD_SPF1x10; }
                    if (strvalue == "STD_SPF1x12" || strvalue == "標準部材 SPF材 1×12材")
                    { return telvoVia.Properties.Resources.STD_SPF1x12; }
                    if (strvalue == "STD_SPF2x2" || strvalue == "標準部材 SPF材 2×2材")
                    { return telvoVia.Properties.Resources.STD_SPF2x2; }
                    if (strvalue == "STD_SPF2x3" || strvalue == "標準部材 SPF材 2×3材")
                    { return telvoVia.Properties.Resources.STD_SPF2x3; }
                    if (strvalue == "STD_SPF2x4" || strvalue == "標準部材 SPF材 2×4材")
                    { return telvoVia.Properties.Resources.STD_SPF2x4; }
                    if (strvalue == "STD_SPF2x6" || strvalue == "標準部材 SPF材 2×6材")
                    { return telvoVia.Properties.Resources.STD_SPF2x6; }
                    if (strvalue == "STD_SPF2x8" || strvalue == "標準部材 SPF材 2×8材")
                    { return telvoVia.Properties.Resources.STD_SPF2x8; }
                    if (strvalue == "STD_SPF2x10" || strvalue == "標準部材 SPF材 2×10材")
                    { return telvoVia.Properties.Resources.STD_SPF2x10; }
                    if (strvalue == "STD_SPF2x12" || strvalue == "標準部材 SPF材 2×12材")
                    { return telvoVia.Properties.Resources.STD_SPF2x12; }
                    if (strvalue == "STD_SPF4x4" || strvalue == "標準部材 SPF材 4×4材")
                    { return telvoVia.Properties.Resources.STD_SPF4x4; }
                    if (strvalue == "STD_SPF6x6" || strvalue == "標準部材 SPF材 6×6材")
                    { return telvoVia.Properties.Resources.STD_SPF6x6; }
                    // The laminated, plywood, cylinder and round-board entries share this branch
                    // with the SPF sizes. A type in the 0 to 5 range can therefore resolve any of
                    // them, not only names of its own kind.
                    if (strvalue == "STD_LaminatedPine_13mm" || strvalue == "標準部材 集成材 パイン材 厚13mm")
                    { return telvoVia.Properties.Resources.STD_LaminatedPine13mm; }
                    if (strvalue == "STD_LaminatedPine_15mm" || strvalue == "標準部材 集成材 パイン材 厚15mm")
                    { return telvoVia.Properties.Resources.STD_LaminatedPine15mm; }
                    if (strvalue == "STD_LaminatedPine_18mm" || strvalue == "標準部材 集成材 パイン材 厚18mm")
                    { return telvoVia.Properties.Resources.STD_LaminatedPine18mm; }
                    if (strvalue == "STD_LaminatedPine_25mm" || strvalue == "標準部材 集成材 パイン材 厚25mm")
                    { return telvoVia.Properties.Resources.STD_LaminatedPine25mm; }
                    if (strvalue == "STD_LaminatedPaulownia_13mm" || strvalue == "標準部材 集成材 桐 厚13mm")
                    { return telvoVia.Properties.Resources.STD_LaminatedPaulownia13mm; }
                    if (strvalue == "STD_LauanVeneer" || strvalue == "標準部材 合板 輸入南洋材 厚12mm")
                    { return telvoVia.Properties.Resources.STD_LauanVeneer; }
                    if (strvalue == "STD_BasswoodPlywood" || strvalue == "標準部材 針葉樹合板 ラジアタパイン 厚15mm")
                    { return telvoVia.Properties.Resources.STD_BasswoodPlywood; }
                    if (strvalue == "STD_SoftwoodPlywood" || strvalue == "標準部材 構造用合板 針葉樹 厚12mm")
                    { return telvoVia.Properties.Resources.STD_SoftwoodPlywood; }
                    if (strvalue == "STD_OSBPlywood" || strvalue == "標準部材 構造用合板 OSB 厚9.5mm")
                    { return telvoVia.Properties.Resources.STD_OSBPlywood; }
                    if (strvalue == "STD_TropicalWoodCylinder" || strvalue == "標準部材 円柱材 熱帯産広葉樹 直径50mm")
                    { return telvoVia.Properties.Resources.STD_TropicalWoodCylinder; }
                    if (strvalue == "STD_WhiteAshCylinder" || strvalue == "標準部材 円柱材 白木 直径30mm")
                    { return telvoVia.Properties.Resources.STD_WhiteAshCylinder; }
                    if (strvalue == "STD_PineRoundBoard" || strvalue == "標準部材 丸板 パイン材 厚12mm")
                    { return telvoVia.Properties.Resources.STD_PineRoundBoard; }
                    if (strvalue == "STD_RoundBoard" || strvalue == "標準部材 丸板 ラジアタパイン 厚12mm")
                    { return telvoVia.Properties.Resources.STD_RoundBoard; }
                    // The size preset names are also in this branch. They resolve for any in-range
                    // type as well as for eStandardTypeSizePreset.
                    if (strvalue == "STD_SizeOf_6feet" || strvalue == "標準部材 6フィートに納まる材")
                    { return telvoVia.Properties.Resources.STD_SizePreset6feet; }
                    if (strvalue == "STD_SizeOf_8feet" || strvalue == "標準部材 8フィートに納まる材")
                    { return telvoVia.Properties.Resources.STD_SizePreset8feet; }
            }
            else
            {
                    // This table is used for negative type values, for values above 5 other than
                    // the size preset, and for any other enum member outside that range. Its
                    // identifiers are the same ones getMeshPath knows. Keep the two lists aligned
                    // so that a part with a mesh path also gets a localized name.
                    if (strvalue == "Brick_Common1" || strvalue == "基礎 煉瓦 普通 並 1個")
                    { return telvoVia.Properties.Resources.BrickCommon; }
                    if (strvalue == "Brick_Half1" || strvalue == "基礎 煉瓦 半分 並 1個")
                    { return telvoVia.Properties.Resources.BrickHalf; }
                    if (strvalue == "Brick_Other1" || strvalue == "基礎 煉瓦 その他 並 1個")
                    { return telvoVia.Properties.Resources.BrickOther; }
                    if (strvalue == "Brick_Thin1" || strvalue == "基礎 煉瓦 薄 並 1個")
                    { return telvoVia.Properties.Resources.BrickThin; }
                    if (strvalue == "Brick_Pavement_Common1" || strvalue == "基礎 煉瓦 敷物用 普通 並 1個")
                    { return telvoVia.Properties.Resources.BrickPavingCommon; }
                    if (strvalue == "Brick_Pavement_Half1" || strvalue == "基礎 煉瓦 敷物用 半分 並 1個")
                    { return telvoVia.Properties.Resources.BrickPavingHalf; }
                    if (strvalue == "Car_Compact1" || strvalue == "基礎 車 小型車 並 1個")
                    { return telvoVia.Properties.Resources.CarCompact; }
                    if (strvalue == "Car_Light_Vehicle1" || strvalue == "基礎 車 軽自動車 並 1個")
                    { return telvoVia.Properties.Resources.CarLightVehicle; }
                    if (strvalue == "Car_Minivan1" || strvalue == "基礎 車 1個")
                    { return telvoVia.Properties.Resources.CarMinivan; }
                    if (strvalue == "Car_Sedan1" || strvalue == "基礎 車 セダン型 並 1個")
                    { return telvoVia.Properties.Resources.CarSedan; }
                    // The identifier strings must match stored values character for character,
                    // including the multiplication sign and the exact spelling. A different
                    // character or letter case makes the lookup fall through to the unchanged
                    // return.
                    if (strvalue == "Concrete_Bases_Sone_75_×300" || strvalue == "基礎 コンクリート 75×300 擬石 ストレート 1個")
                    { return telvoVia.Properties.Resources.ConcreteBasesSone75; }
                    if (strvalue == "Concrete_Base_Sone_90×300" || strvalue == "基礎 コンクリート 90×300 擬石 ストレート 1個")
                    { return telvoVia.Properties.Resources.ConcreteBaseStone90; }
                    if (strvalue == "Concrete_Base_Stone_Paddle_150×300" || strvalue == "基礎 コンクリート 150×300 擬石敷き物用 ストレート 1個")
                    { return telvoVia.Properties.Resources.ConcreteBaseStonePaddle150; }
                    if (strvalue == "Concrete_Base_Stone_Paddle_240×300" || strvalue == "基礎 コンクリート 240×300 擬石敷き物用 L字型 1個")
                    { return telvoVia.Properties.Resources.ConcreteBaseStonePaddle240; }
                    if (strvalue == "Concrete_Fence_Block_250×390×600" || strvalue == "基礎 コンクリート 250×390 塀用ブロック 1個")
                    { return telvoVia.Properties.Resources.ConcreteFenceBlock250; }
                    if (strvalue == "Concrete_Fence_Block_450×400×450" || strvalue == "基礎 コンクリート 450×400 塀用ブロック 1個")
                    { return telvoVia.Properties.Resources.ConcreteFenceBlock450; }
                    if (strvalue == "Concrete_LightWeigth_1.0_Common390×190×100" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 普通 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight10Common; }
                    if (strvalue == "Concrete_Lightweight_1.0_Half1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 半分 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight10Half; }
                    if (strvalue == "Concrete_Lightweight_1.0_Other1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 その他 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight10Other; }
                    if (strvalue == "Concrete_Lightweight_1.0_Thin1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 薄 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight10Thin; }
                    if (strvalue == "Concrete_Lightweight_1.2_Common1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 普通 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight12Common; }
                    if (strvalue == "Concrete_Lightweight_1.2_Half1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 半分 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight12Half; }
                    if (strvalue == "Concrete_Lightweight_1.2_Thin1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 薄 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight12Thin; }
                    if (strvalue == "Concrete_Lightweight_1.5Common1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 普通 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight15Common; }
                    if (strvalue == "Concrete_Lightweight_1.5_Half1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 半分 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight15Half; }
                    if (strvalue == "Concrete_Lightweight_1.5_Thin1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 薄 並 1個")
                    { return telvoVia.Properties.Resources.ConcreteLightweight15Thin; }
                    // The figure entries follow the same two-spelling rule. Their identifiers
                    // match the Dolls file names that getMeshPath builds.
                    if (strvalue == "Doll_30_Adult_170cm1" || strvalue == "基礎 フィギュア 大人立ち170㎝ 1個")
                    { return telvoVia.Properties.Resources.DollAdult170; }
                    if (strvalue == "Doll_30_Baby_100cm1" || strvalue == "基礎 フィギュア 赤ちゃん立ち100㎝ 1個")
                    { return telvoVia.Properties.Resources.DollBaby100; }
                    if (strvalue == "Doll_30_Child_130cm1" || strvalue == "基礎 フィギュア 子供立ち130㎝ 1個")
                    { return telvoVia.Properties.Resources.DollChild130; }
                    if (strvalue == "Doll_30_Sitting_Adult_170cm1" || strvalue == "基礎 フィギュア 大人座り170㎝ 1個")
                    { return telvoVia.Properties.Resources.DollSittingAdult170; }
                    if (strvalue == "Doll_30_Sitting_Baby_100cm1" || strvalue == "基礎 フィギュア 赤ちゃん座り100㎝ 1個")
                    { return telvoVia.Properties.Resources.DollSittingBaby100; }
                    if (strvalue == "Doll_30_Sitting_Child_130cm1" || strvalue == "基礎 フィギュア 子供座り130㎝ 1個")
                    { return telvoVia.Properties.Resources.DollSittingChild130; }
                    // The caster identifiers contain the Φ character. The comparison is ordinal,
                    // so input must use that exact code point to match.
                    if (strvalue == "Metallic_Castor_Φ30_5kg1" || strvalue == "基礎 金属 キャスタ Φ30 最大荷重5㎏ 1個")
                    { return telvoVia.Properties.Resources.MetallicCastor305kg; }
                    if (strvalue == "Metallic_Castor_Φ40_10kg1" || strvalue == "基礎 金属 キャスタ Φ40 最大荷重10㎏ 1個")
                    { return telvoVia.Properties.Resources.MetallicCastor4010kg; }
                    if (strvalue == "Metallic_Castor_Φ50_15kg1" || strvalue == "基礎 金属 キャスタ Φ50 最大荷重15㎏ 1個")
                    { return telvoVia.Properties.Resources.MetallicCastor5015kg; }
                    if (strvalue == "Metallic_Ceramics_Konb2" || strvalue == "基礎 金属 セラミック 引き手 1個")
                    { return telvoVia.Properties.Resources.MetallicCeramicsKonb; }
                    if (strvalue == "Metallic_Handle_72×296" || strvalue == "基礎 金属 取っ手 大 1個")
                    { return telvoVia.Properties.Resources.MetallicHandleLarge; }
                    if (strvalue == "Metallic_Handle_J68" || strvalue == "基礎 金属 取っ手 小 1個")
                    { return telvoVia.Properties.Resources.MetallicHandleSmall; }
                    if (strvalue == "Tile_Interior_100" || strvalue == "基礎 タイル屋内用 100角 1個")
                    { return telvoVia.Properties.Resources.TileInterior100; }
                    if (strvalue == "Tile_Interior_50" || strvalue == "基礎 タイル屋内用 50角 1個")
                    { return telvoVia.Properties.Resources.TileInterior50; }
            }
            // Reached when no entry in the chosen table matched. The caller then gets the original
            // text, either identifier or label, and not an empty string.
            return strvalue;
        }

        /// <summary>
        /// Maps a genre name to its localized resource text. Either an English key or a Japanese
        /// label is accepted. The English keys are the same folder names that getMeshPath uses
        /// under Resources, such as Metallic_Fittings. Null or empty input is returned untouched.
        /// </summary>
        public static string getGenre(string strValue)
        {
            // Starts as the input, so the default case returns the original text unchanged.
            string strNewValue = strValue;
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            // A switch on a string compares ordinally and is case-sensitive. "Concrete" maps to
            // Resources.OtherGenreConcrete, but "concrete" matches no case and is returned as
            // given.
            switch (strValue)
            {
                case "Concrete":
                case "コンクリート":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreConcrete;
                    break;
                case "Tile":
                case "タイル":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreTile;
                    break;
                case "Brick":
                case "ブリック":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreBrick;
                    break;
                case "Car":
                case "自動車":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreCarModel;
                    break;
                case "Dolls":
                case "フィギュア・人形":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreDollModel;
                    break;
                case "Metallic_Fittings":
                case "金物":
                    strNewValue = telvoVia.Properties.Resources.OtherGenreMetallicMaterial;
                    break;
                default: break;
            }
            return strNewValue;
        }

        /// <summary>
        /// Call if old version diy file being loaded.
        /// </summary>
        public static string setPreviousVersionImagePath(string ImagePath)
        {
            // Only the bare file name is used. The directory and extension of ImagePath are
            // dropped before the lookup, and the lookup also accepts Japanese labels because
            // getMeshPath does. For example, "old/dir/Brick_Half1.jpg" gives the stem
            // "Brick_Half1", which resolves to <root>/Resources/Brick/Brick_Half1.obj.
            string MeshFile = getMeshPath(Path.GetFileNameWithoutExtension(ImagePath));
            // The image is expected in the same folder as the mesh. Only stems that getMeshPath
            // recognizes produce a Resources path here, and any other stem gives an empty string.
            string Folder = Path.GetDirectoryName(MeshFile);
            // Replaces the mesh extension with .png while keeping the stem. In the example above,
            // the method returns <root>/Resources/Brick/Brick_Half1.png. The file's existence is
            // not checked.
            string FileName = Path.GetFileNameWithoutExtension(MeshFile) + ".png";
            return Path.Combine(Folder, FileName);
        }

        /// <summary>
        /// Turns a folder path into a heading. The last path segment is used as a key. Known keys
        /// return a tutorial resource string minus its first word, unknown keys return the segment
        /// itself, and an empty segment returns "".
        /// </summary>
        public static string getItemHeader(string _folder)
        {
            // Path.GetFileName takes the last segment. "C:\x\Spf_2x4" gives "Spf_2x4", while a
            // path ending in a separator gives "", which falls to the empty return below.
            // Path.GetFileName returns null for null input, so a null _folder makes the Length
            // check throw NullReferenceException.
            string strFolder = Path.GetFileName(_folder);
            if (strFolder.Length > 0)
            {
                // Keys are matched ordinally and case-sensitively. "joint" and "Joint",
                // "weather_board" and "Weather_board", and "metallic_fittings" and
                // "Metallic_Fittings" are distinct keys and map to different tutorial resources.
                switch (strFolder)
                {
                    case "Spf_2x4":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap01);
                    case "Flooring":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap02);
                    case "Concrete":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03);
                    case "Spf_1x10":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04);
                    case "Spf_1x4":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap05);
                    case "Weather_board":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap05_01);
                    case "metallic_fittings":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_01);
                    case "joint":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04_01);
                    case "weather_board":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap05_02);
                    case "Metallic_Fittings":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_02);
                    case "Top_Rail_Cover":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04_02);
                    case "Joint":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04_03);
                    case "Laminated_Pine_13mm":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap05_03);
                    case "Laminated_Pine_15mm":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_03);
                    case "Spf_1x12":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04_04);
                    case "Spf_1x2":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_04);
                    case "Laminated_Pine_25mm":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap05_04);
                    case "Laminated_Pine_18mm":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap04_05);
                    case "Spf_1x1":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_05);
                    case "Deck_Board_Support_Middle":
                        return RemoveFirstWord(telvoVia.Properties.Resources.TutorialChap03_06);
                    // An unmapped folder name is used directly as the heading, without removing
                    // any word.
                    default: return strFolder;
                }
            }
            return "";
        }

        /// <summary>
        /// Drops the first space-delimited word and returns the rest trimmed. For example,
        /// "Chapter1 SPF lumber" splits into three parts; blanking the first gives " SPF lumber",
        /// which trims to "SPF lumber". A single word such as "Intro" becomes "". Null or empty
        /// text also gives "".
        /// </summary>
        private static string RemoveFirstWord(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // The split is on single spaces only, so empty entries are kept. If the text starts
            // with a space, the first element is already empty and no real word is removed: " A B"
            // stays "A B". Repeated spaces collapse only at the ends, through Trim: "A  B" becomes
            // "B".
            string[] words = text.Split(new char[] { ' ' });
            if (words.Length != 0)
            {
                // The first element is blanked rather than removed, so Join adds a leading space.
                // Trim removes it, along with any other whitespace at either end.
                words[0] = "";
                return string.Join(" ", words).Trim();
            }
            return "";
        }

        /// <summary>
        /// Normalizes a stored model name into a path relative to the Resources folder. A name that
        /// already points at an existing file is kept. Otherwise the file stem is looked up through
        /// getMeshPath, and if that file exists, the result is its category folder joined with its
        /// file name. If neither file exists, the input comes back unchanged.
        /// </summary>
        public static string ConvertModelName(string modelName)
        {
            // The root folder is read on every call. Nothing here depends on the current
            // directory.
            var category = Path.Combine(AppUtility.getSoftRootFolder(), "Resources");

            // Path.Combine returns the second argument unchanged when it is already absolute. An
            // absolute modelName is therefore checked as given rather than under Resources.
            string MeshFile = Path.Combine(category, modelName);
            // A name such as "Brick/Brick_Half1.obj" that exists under Resources is returned
            // exactly as passed, with its original separators.
            if (File.Exists(MeshFile))
            {
                return modelName;
            }

            // Only the stem is used, so an outdated folder or extension in the stored name does
            // not matter. An unrecognized stem gives "", and File.Exists returns false for that,
            // so the original name is kept.
            string mpath = CsvDealingLanguage.getMeshPath(Path.GetFileNameWithoutExtension(MeshFile));
            if (File.Exists(mpath))
            {
                // Keeps only the immediate parent folder and the file name. For example,
                // "OldDir/Brick_Half1.obj" becomes "Brick\Brick_Half1.obj" on Windows, using the
                // platform's separator.
                modelName = Path.Combine(Path.GetFileName(Path.GetDirectoryName(mpath)), Path.GetFileName(mpath));
            }
            return modelName;
        }

       /// <summary>
       /// Resolves an identifier or Japanese label to the absolute path of its .obj mesh:
       /// &lt;root&gt;/Resources/&lt;genre folder&gt;/&lt;identifier&gt;.obj. It covers only the
       /// non-standard parts, namely bricks, cars, concrete, figures, metal fittings and tiles.
       /// Standard lumber names get no path. Matching is ordinal and case-sensitive, the file's
       /// existence is never checked, and unmatched input, including null, returns "".
       /// </summary>
       public static string getMeshPath(string strvalue)
        {
            var rootFolder = AppUtility.getSoftRootFolder();
            var category = Path.Combine(rootFolder, "Resources");

            // The empty default is the "not found" result that ConvertModelName and
            // setPreviousVersionImagePath receive for an unknown name.
            string strRet = "";

            // The mesh file name is always the identifier plus ".obj". A Japanese label resolves
            // to the same file as its identifier, and the label itself never appears in the path.
            if (strvalue == "Brick_Common1" || strvalue == "基礎 煉瓦 普通 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Common1.obj");
            }
            else if (strvalue == "Brick_Half1" || strvalue == "基礎 煉瓦 半分 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Half1.obj");
            }
            else if (strvalue == "Brick_Other1" || strvalue == "基礎 煉瓦 その他 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Other1.obj");
            }
            else if (strvalue == "Brick_Thin1" || strvalue == "基礎 煉瓦 薄 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Thin1.obj");
            }
            else if (strvalue == "Brick_Pavement_Common1" || strvalue == "基礎 煉瓦 敷物用 普通 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Pavement_Common1.obj");
            }
            else if (strvalue == "Brick_Pavement_Half1" || strvalue == "基礎 煉瓦 敷物用 半分 並 1個")
            {
                strRet = Path.Combine(category, "Brick", "Brick_Pavement_Half1.obj");
            }
            else if (strvalue == "Car_Compact1" || strvalue == "基礎 車 小型車 並 1個")
            {
                // Cars live in the Car folder. The genre folder names here (Brick, Car, Concrete,
                // Dolls, Metallic_Fittings, Tile) are the parent names that ConvertModelName keeps
                // in its relative result.
                strRet = Path.Combine(category, "Car", "Car_Compact1.obj");
            }
            else if (strvalue == "Car_Light_Vehicle1" || strvalue == "基礎 車 軽自動車 並 1個")
            {
                strRet = Path.Combine(category, "Car", "Car_Light_Vehicle1.obj");
            }
            else if (strvalue == "Car_Minivan1" || strvalue == "基礎 車 1個")
            {
                strRet = Path.Combine(category, "Car", "Car_Minivan1.obj");
            }
            else if (strvalue == "Car_Sedan1" || strvalue == "基礎 車 セダン型 並 1個")
            {
                strRet = Path.Combine(category, "Car", "Car_Sedan1.obj");
            }
            else if (strvalue == "Concrete_Bases_Sone_75_×300" || strvalue == "基礎 コンクリート 75×300 擬石 ストレート 1個")
            {
                // Concrete file names keep the multiplication sign and the exact identifier
                // spelling. Renaming a file on disk would need the matching string changed here as
                // well.
                strRet = Path.Combine(category, "Concrete", "Concrete_Bases_Sone_75_×300.obj");
            }
            else if (strvalue == "Concrete_Base_Sone_90×300" || strvalue == "基礎 コンクリート 90×300 擬石 ストレート 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Base_Sone_90×300.obj");
            }
            else if (strvalue == "Concrete_Base_Stone_Paddle_150×300" || strvalue == "基礎 コンクリート 150×300 擬石敷き物用 ストレート 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Base_Stone_Paddle_150×300.obj");
            }
            else if (strvalue == "Concrete_Base_Stone_Paddle_240×300" || strvalue == "基礎 コンクリート 240×300 擬石敷き物用 L字型 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Base_Stone_Paddle_240×300.obj");
            }
            else if (strvalue == "Concrete_Fence_Block_250×390×600" || strvalue == "基礎 コンクリート 250×390 塀用ブロック 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Fence_Block_250×390×600.obj");
            }
            else if (strvalue == "Concrete_Fence_Block_450×400×450" || strvalue == "基礎 コンクリート 450×400 塀用ブロック 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Fence_Block_450×400×450.obj");
            }
            else if (strvalue == "Concrete_LightWeigth_1.0_Common390×190×100" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 普通 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_LightWeigth_1.0_Common390×190×100.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.0_Half1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 半分 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.0_Half1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.0_Other1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 その他 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.0_Other1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.0_Thin1" || strvalue == "基礎 コンクリート 390×100 軽量 1.0 薄 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.0_Thin1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.2_Common1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 普通 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.2_Common1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.2_Half1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 半分 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.2_Half1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.2_Thin1" || strvalue == "基礎 コンクリート 390×120 軽量 1.2 薄 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.2_Thin1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.5Common1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 普通 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.5Common1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.5_Half1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 半分 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.5_Half1.obj");
            }
            else if (strvalue == "Concrete_Lightweight_1.5_Thin1" || strvalue == "基礎 コンクリート 390×150 軽量 1.5 薄 並 1個")
            {
                strRet = Path.Combine(category, "Concrete", "Concrete_Lightweight_1.5_Thin1.obj");
            }
            else if (strvalue == "Doll_30_Adult_170cm1" || strvalue == "基礎 フィギュア 大人立ち170㎝ 1個")
            {
                // Figure meshes are in the Dolls folder, the same string that getGenre accepts as
                // an English key.
                strRet = Path.Combine(category, "Dolls", "Doll_30_Adult_170cm1.obj");
            }
            else if (strvalue == "Doll_30_Baby_100cm1" || strvalue == "基礎 フィギュア 赤ちゃん立ち100㎝ 1個")
            {
                strRet = Path.Combine(category, "Dolls", "Doll_30_Baby_100cm1.obj");
            }
            else if (strvalue == "Doll_30_Child_130cm1" || strvalue == "基礎 フィギュア 子供立ち130㎝ 1個")
            {
                strRet = Path.Combine(category, "Dolls", "Doll_30_Child_130cm1.obj");
            }
            else if (strvalue == "Doll_30_Sitting_Adult_170cm1" || strvalue == "基礎 フィギュア 大人座り170㎝ 1個")
            {
                strRet = Path.Combine(category, "Dolls", "Doll_30_Sitting_Adult_170cm1.obj");
            }
            else if (strvalue == "Doll_30_Sitting_Baby_100cm1" || strvalue == "基礎 フィギュア 赤ちゃん座り100㎝ 1個")
            {
                strRet = Path.Combine(category, "Dolls", "Doll_30_Sitting_Baby_100cm1.obj");
            }
            else if (strvalue == "Doll_30_Sitting_Child_130cm1" || strvalue == "基礎 フィギュア 子供座り130㎝ 1個")
            {
                strRet = Path.Combine(category, "Dolls", "Doll_30_Sitting_Child_130cm1.obj");
            }
            else if (strvalue == "Metallic_Castor_Φ30_5kg1" || strvalue == "基礎 金属 キャスタ Φ30 最大荷重5㎏ 1個")
            {
                // Metal fittings use Metallic_Fittings with this exact case. It matches the
                // getGenre key and one of the distinct getItemHeader keys.
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Castor_Φ30_5kg1.obj");
            }
            else if (strvalue == "Metallic_Castor_Φ40_10kg1" || strvalue == "基礎 金属 キャスタ Φ40 最大荷重10㎏ 1個")
            {
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Castor_Φ40_10kg1.obj");
            }
            else if (strvalue == "Metallic_Castor_Φ50_15kg1" || strvalue == "基礎 金属 キャスタ Φ50 最大荷重15㎏ 1個")
            {
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Castor_Φ50_15kg1.obj");
            }
            else if (strvalue == "Metallic_Ceramics_Konb2" || strvalue == "基礎 金属 セラミック 引き手 1個")
            {
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Ceramics_Konb2.obj");
            }
            else if (strvalue == "Metallic_Handle_72×296" || strvalue == "基礎 金属 取っ手 大 1個")
            {
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Handle_72×296.obj");
            }
            else if (strvalue == "Metallic_Handle_J68" || strvalue == "基礎 金属 取っ手 小 1個")
            {
                strRet = Path.Combine(category, "Metallic_Fittings", "Metallic_Handle_J68.obj");
            }
            else if (strvalue == "Tile_Interior_100" || strvalue == "基礎 タイル屋内用 100角 1個")
            {
                // Tiles are the last entries in the chain. Input that reaches past them keeps the
                // empty default.
                strRet = Path.Combine(category, "Tile", "Tile_Interior_100.obj");
            }
            else if (strvalue == "Tile_Interior_50" || strvalue == "基礎 タイル屋内用 50角 1個")
            {
                strRet = Path.Combine(category, "Tile", "Tile_Interior_50.obj");
            }

            // Returns an absolute path when a branch matched, otherwise "". The caller has to
            // check File.Exists before loading.
            return strRet;
        }
    }
}
