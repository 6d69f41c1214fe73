namespace telvoVia.Properties {
    public partial class Resources {
        public static string mainsPnlcmnCrbtShort {
            get {
                return Resources.GetResourceString0194();
            }
        }

        public static string mainsPnlcmnCTtipLong {
            get {
                return Resources.GetResourceString0204();
            }
        }

        public static string mainsPnlcmnCTtipShort {
            get {
                return Resources.GetResourceString0214();
            }
        }

        public static string mainsPnlcmnHdr {
            get {
                return Resources.GetResourceString0224();
            }
        }

        public static string mainsPnlcmnlblcontent {
            get {
                return Resources.GetResourceString0234();
            }
        }

        public static string mainsPnlcmnlblFldr {
            get {
                return Resources.GetResourceString0244();
            }
        }

        public static string mainsPnlcmnlblProperty {
            get {
                return Resources.GetResourceString0254();
            }
        }

        public static string mainsPnlcmnMlblxDir {
            get {
                return Resources.GetResourceString0264();
            }
        }

        public static string mainsPnlcmnMlblyDir {
            get {
                return Resources.GetResourceString0274();
            }
        }

        public static string mainsPnlcmnMlblzDir {
            get {
                return Resources.GetResourceString0284();
            }
        }

        public static string mainsPnlcmnRBtnReset {
            get {
                return Resources.GetResourceString0294();
            }
        }

        public static string mainsPnlcmnRlblxDir {
            get {
                return Resources.GetResourceString0304();
            }
        }

        public static string mainsPnlcmnRlblyDir {
            get {
                return Resources.GetResourceString0314();
            }
        }

        public static string mainsPnlcmnRlblzDir {
            get {
                return Resources.GetResourceString0324();
            }
        }

        public static string mainsPnlcmnSlblLengthX1 {
            get {
                return Resources.GetResourceString0334();
            }
        }

        public static string mainsPnlcmnSlblLengthX2 {
            get {
                return Resources.GetResourceString0344();
            }
        }

        public static string mainsPnlcmnSlblWidthX1 {
            get {
                return Resources.GetResourceString0354();
            }
        }

        public static string mainsPnlcmnSlblWidthX2 {
            get {
                return Resources.GetResourceString0364();
            }
        }

        public static string mainsPnlDimcboItemArrowIN {
            get {
                return Resources.GetResourceString0374();
            }
        }

        public static string mainsPnlDimcboItemArrowOut {
            get {
                return Resources.GetResourceString0384();
            }
        }

        public static string mainsPnlDimcboItemNashi {
            get {
                return Resources.GetResourceString0394();
            }
        }

        public static string mainsPnlDimcboItemRect {
            get {
                return Resources.GetResourceString0404();
            }
        }

        public static string mainsPnlDimHdr {
            get {
                return Resources.GetResourceString0414();
            }
        }

        public static string mainsPnlDimlblClr {
            get {
                return Resources.GetResourceString0424();
            }
        }

        public static string mainsPnlDimlblHLineType {
            get {
                return Resources.GetResourceString0434();
            }
        }

        public static string mainsPnlDimlblLEndType {
            get {
                return Resources.GetResourceString0444();
            }
        }

        public static string mainsPnlDimlblLineWidth {
            get {
                return Resources.GetResourceString0454();
            }
        }

        public static string mainsPnlDimlblMLineType {
            get {
                return Resources.GetResourceString0464();
            }
        }

        public static string mainsPnlDimMIOtherClr {
            get {
                return Resources.GetResourceString0474();
            }
        }

        public static string mainsPnlDimMISelClr {
            get {
                return Resources.GetResourceString0484();
            }
        }

        public static string mainsPnlDimMIStdClr {
            get {
                return Resources.GetResourceString0494();
            }
        }

        public static string mainsPnlDimTBStdClr {
            get {
                return Resources.GetResourceString0504();
            }
        }

        public static string mainsPnlDimTBThemaClr {
            get {
                return Resources.GetResourceString0514();
            }
        }

        public static string mainsPnlFldrBtnColorOffObject {
            get {
                return Resources.GetResourceString0524();
            }
        }

        public static string mainsPnlFldrBtnColorOnObject {
            get {
                return Resources.GetResourceString0534();
            }
        }

        public static string mainsPnlFldrHdr {
            get {
                return Resources.GetResourceString0544();
            }
        }

        public static string mainsPnlFldrlblCamera {
            get {
                return Resources.GetResourceString0554();
            }
        }

        public static string mainsPnlFldrlblFldr {
            get {
                return Resources.GetResourceString0564();
            }
        }

        public static string mainsPnlFldrMIOtherClr {
            get {
                return Resources.GetResourceString0574();
            }
        }

        public static string mainsPnlFldrTBStdClr {
            get {
                return Resources.GetResourceString0584();
            }
        }

        public static string mainsPnlFldrTBThemaClr {
            get {
                return Resources.GetResourceString0594();
            }
        }

        public static string mainsPnlFldrTtipTtlCameraAdd {
            get {
                return Resources.GetResourceString0604();
            }
        }

        public static string mainsPnlFldrTtipTtlCameraDel {
            get {
                return Resources.GetResourceString0614();
            }
        }

        public static string mainsPnlFldrTtipTtlColorOffObject {
            get {
                return Resources.GetResourceString0624();
            }
        }

        public static string mainsPnlFldrTtipTtlColorOnObject {
            get {
                return Resources.GetResourceString0634();
            }
        }

        public static string mainsPnlFldrTtipTtlColorSet {
            get {
                return Resources.GetResourceString0644();
            }
        }

        public static string mainsPnlFldrTtipTtlFldrAdd {
            get {
                return Resources.GetResourceString0654();
            }
        }

        public static string mainsPnlFldrTtipTtlFldrDel {
            get {
                return Resources.GetResourceString0664();
            }
        }

        public static string mainsPnlFldrTtipTtlFldrMoveDn {
            get {
                return Resources.GetResourceString0674();
            }
        }

        public static string mainsPnlFldrTtipTtlFldrMoveUp {
            get {
                return Resources.GetResourceString0684();
            }
        }

        public static string mainsPnlFldrTtipTxtCameraAdd {
            get {
                return Resources.GetResourceString0694();
            }
        }

        public static string mainsPnlFldrTtipTxtCameraDel {
            get {
                return Resources.GetResourceString0704();
            }
        }

        public static string mainsPnlFldrTtipTxtColorOffObject {
            get {
                return Resources.GetResourceString0714();
            }
        }

        public static string mainsPnlFldrTtipTxtColorOnObject {
            get {
                return Resources.GetResourceString0724();
            }
        }

        public static string mainsPnlFldrTtipTxtColorSet {
            get {
                return Resources.GetResourceString0734();
            }
        }

        public static string mainsPnlFldrTtipTxtFldrAdd {
            get {
                return Resources.GetResourceString0744();
            }
        }

        public static string mainsPnlFldrTtipTxtFldrDel {
            get {
                return Resources.GetResourceString0754();
            }
        }

        public static string mainsPnlFldrTtipTxtFldrMoveDn {
            get {
                return Resources.GetResourceString0764();
            }
        }

        public static string mainsPnlFldrTtipTxtFldrMoveUp {
            get {
                return Resources.GetResourceString0774();
            }
        }

        public static string mainsPnllblobjType {
            get {
                return Resources.GetResourceString0784();
            }
        }

        public static string mainsPnlnumHdr {
            get {
                return Resources.GetResourceString0794();
            }
        }

        public static string mainsPnlPictureChkAspectRatio {
            get {
                return Resources.GetResourceString0804();
            }
        }

        public static string mainsPnlPictureLblDispImage {
            get {
                return Resources.GetResourceString0814();
            }
        }

        public static string mainsPnlPictureLblDispText {
            get {
                return Resources.GetResourceString0824();
            }
        }

        public static string mainsPnlScrwcboItemFive {
            get {
                return Resources.GetResourceString0834();
            }
        }

        public static string mainsPnlScrwcboItemFour {
            get {
                return Resources.GetResourceString0844();
            }
        }

        public static string mainsPnlScrwcboItemOne {
            get {
                return Resources.GetResourceString0854();
            }
        }

        public static string mainsPnlScrwcboItemThree1 {
            get {
                return Resources.GetResourceString0864();
            }
        }

        public static string mainsPnlScrwcboItemThree2 {
            get {
                return Resources.GetResourceString0874();
            }
        }

        public static string mainsPnlScrwcboItemTwo {
            get {
                return Resources.GetResourceString0884();
            }
        }

        public static string mainsPnlScrwHdr {
            get {
                return Resources.GetResourceString0894();
            }
        }

        public static string mainsPnlScrwlblHLineType {
            get {
                return Resources.GetResourceString0904();
            }
        }

        public static string mainsPnlScrwlblLayout {
            get {
                return Resources.GetResourceString0914();
            }
        }

        public static string mainsPnlScrwlblLength {
            get {
                return Resources.GetResourceString0924();
            }
        }

        public static string mainsPnlScrwlblLineClr {
            get {
                return Resources.GetResourceString0934();
            }
        }

        public static string mainsPnlScrwlblLineWidth {
            get {
                return Resources.GetResourceString0944();
            }
        }

        public static string mainsPnlScrwlblMLineType {
            get {
                return Resources.GetResourceString0954();
            }
        }

        public static string mainsPnlScrwlblPos {
            get {
                return Resources.GetResourceString0964();
            }
        }

        public static string mainsPnlScrwMIOtherClr {
            get {
                return Resources.GetResourceString0974();
            }
        }

        public static string mainsPnlScrwMISelClr {
            get {
                return Resources.GetResourceString0984();
            }
        }

        public static string mainsPnlScrwMIStdClr {
            get {
                return Resources.GetResourceString0994();
            }
        }

        public static string mainsPnlScrwTBStdClr {
            get {
                return Resources.GetResourceString1004();
            }
        }

        public static string mainsPnlScrwTBThemaClr {
            get {
                return Resources.GetResourceString1014();
            }
        }

        public static string mainsPnlStikercboxCharItalic {
            get {
                return Resources.GetResourceString1024();
            }
        }

        public static string mainsPnlStikercboxCharWeight {
            get {
                return Resources.GetResourceString1034();
            }
        }

        public static string mainsPnlStikerHdr {
            get {
                return Resources.GetResourceString1044();
            }
        }

        public static string mainsPnlStikerlblCharColor {
            get {
                return Resources.GetResourceString1054();
            }
        }

        public static string mainsPnlStikerlblcharFont {
            get {
                return Resources.GetResourceString1064();
            }
        }

        public static string mainsPnlStikerlblCharSize {
            get {
                return Resources.GetResourceString1074();
            }
        }

        public static string mainsPnlStikerlblCharStyle {
            get {
                return Resources.GetResourceString1084();
            }
        }

        public static string mainsPnlStikerlblImageFile {
            get {
                return Resources.GetResourceString1094();
            }
        }

        public static string mainsPnlStikerlblVarity {
            get {
                return Resources.GetResourceString1104();
            }
        }

        public static string mainsPnlStikerRbtChar {
            get {
                return Resources.GetResourceString1114();
            }
        }

        public static string mainsPnlStikerRbtImage {
            get {
                return Resources.GetResourceString1124();
            }
        }

        public static string mainsPnlStikerTtipTxtRbtChar {
            get {
                return Resources.GetResourceString1134();
            }
        }

        public static string mainsPnlStikerTtipTxtRbtImage {
            get {
                return Resources.GetResourceString1144();
            }
        }

        public static string mainstdAddContinuous {
            get {
                return Resources.GetResourceString1154();
            }
        }

        public static string mainstdbuttonStandardAdd {
            get {
                return Resources.GetResourceString1164();
            }
        }

        public static string mainStdEditCheckLargerThickness {
            get {
                return Resources.GetResourceString1174();
            }
        }

        public static string mainstdExchanged {
            get {
                return Resources.GetResourceString1184();
            }
        }

        public static string mainTabObjectHeaderObjRep {
            get {
                return Resources.GetResourceString1194();
            }
        }

        public static string MainTtipTtlbuttonStandardAddContinuous {
            get {
                return Resources.GetResourceString1204();
            }
        }

        public static string MainTtipTtlbuttonStndardPanelClose {
            get {
                return Resources.GetResourceString1214();
            }
        }

        public static string MainTtipTtlExchange {
            get {
                return Resources.GetResourceString1224();
            }
        }

        public static string MainTtipTtlrbnButtonObjectReplace {
            get {
                return Resources.GetResourceString1234();
            }
        }

        public static string mainTtipTtlrbnButtonSave {
            get {
                return Resources.GetResourceString1244();
            }
        }

        public static string MainTtipTxtbuttonStandardAddContinuous {
            get {
                return Resources.GetResourceString1254();
            }
        }

        public static string MainTtipTxtbuttonStndardPanelClose {
            get {
                return Resources.GetResourceString1264();
            }
        }

        public static string MainTtipTxtExchange {
            get {
                return Resources.GetResourceString1274();
            }
        }

        public static string MainTtipTxtrbnButtonObjectReplace {
            get {
                return Resources.GetResourceString1284();
            }
        }

        public static string mainTtipTxtrbnButtonSave {
            get {
                return Resources.GetResourceString1294();
            }
        }

        public static string mainValueLarger10mMsg {
            get {
                return Resources.GetResourceString1304();
            }
        }

        public static string mainvaluenewgenre {
            get {
                return Resources.GetResourceString1314();
            }
        }

        public static string mainwindowbkstgButtonPdf {
            get {
                return Resources.GetResourceString1324();
            }
        }

        public static string MainWindowbuttonStandardExport {
            get {
                return Resources.GetResourceString1334();
            }
        }

        public static string MainWindowbuttonStandardImport {
            get {
                return Resources.GetResourceString1344();
            }
        }

        public static string MainWindowcontentbuttonNewGenre {
            get {
                return Resources.GetResourceString1354();
            }
        }

        public static string MainWindowcontentCheckBoxDimTextVisibled {
            get {
                return Resources.GetResourceString1364();
            }
        }

        public static string MainWindowcontentckPictureBackColorMode {
            get {
                return Resources.GetResourceString1374();
            }
        }

        public static string MainWindowcontentlabelPolygonGenre {
            get {
                return Resources.GetResourceString1384();
            }
        }

        public static string mainWindowOtherprocess {
            get {
                return Resources.GetResourceString1394();
            }
        }

        public static string mainwindowpdfDlgTitle {
            get {
                return Resources.GetResourceString1404();
            }
        }

        public static string mainwindowprogressWindowTitle {
            get {
                return Resources.GetResourceString1414();
            }
        }

        public static string mainwindowprogressWindowTxt {
            get {
                return Resources.GetResourceString1424();
            }
        }

        public static string MainWindowscreenMsgProc1 {
            get {
                return Resources.GetResourceString1434();
            }
        }

        public static string MainWindowscreenMsgProc2 {
            get {
                return Resources.GetResourceString1444();
            }
        }

        public static string MainWindowStandardConstCopySuffix {
            get {
                return Resources.GetResourceString1454();
            }
        }

        public static string MainWindowStandardConstNewKind {
            get {
                return Resources.GetResourceString1464();
            }
        }

        public static string MainWindowStandardcontextMenuItemAdd {
            get {
                return Resources.GetResourceString1474();
            }
        }

        public static string MainWindowStandardcontextMenuItemCopy {
            get {
                return Resources.GetResourceString1484();
            }
        }

        public static string MainWindowStandardcontextMenuItemDelete {
            get {
                return Resources.GetResourceString1494();
            }
        }

        public static string MainWindowStandardcontextMenuItemedit {
            get {
                return Resources.GetResourceString1504();
            }
        }

        public static string MainWindowStandardcontextMenuItemMoveDown {
            get {
                return Resources.GetResourceString1514();
            }
        }

        public static string mainWindowStandardcsvFilenotExist {
            get {
                return Resources.GetResourceString1524();
            }
        }

        public static string mainWindowStandardcsvFilter {
            get {
                return Resources.GetResourceString1534();
            }
        }

        public static string MainWindowStandardDatachangedNotify {
            get {
                return Resources.GetResourceString1544();
            }
        }

        public static string MainWindowStandarddiamete {
            get {
                return Resources.GetResourceString1554();
            }
        }

        public static string MainWindowStandarddiyConstMatCustomSteel {
            get {
                return Resources.GetResourceString1564();
            }
        }

        public static string MainWindowStandarddiyMatConstCustomAluminium {
            get {
                return Resources.GetResourceString1574();
            }
        }

        public static string mainWindowStandardDIYOhterHead {
            get {
                return Resources.GetResourceString1584();
            }
        }

        public static string mainWindowStandardDIYSheetHead {
            get {
                return Resources.GetResourceString1594();
            }
        }

        public static string MainWindowStandarddlgFilterImport3dModel {
            get {
                return Resources.GetResourceString1604();
            }
        }

        public static string mainWindowStandarddlgTitleExport {
            get {
                return Resources.GetResourceString1614();
            }
        }

        public static string mainWindowStandarddltTitleImport {
            get {
                return Resources.GetResourceString1624();
            }
        }

        public static string MainWindowStandardError3dImport {
            get {
                return Resources.GetResourceString1634();
            }
        }

        public static string mainWindowStandardExportCnt {
            get {
                return Resources.GetResourceString1644();
            }
        }

        public static string mainWindowStandardExportFail {
            get {
                return Resources.GetResourceString1654();
            }
        }

        public static string mainWindowStandardExportFinished {
            get {
                return Resources.GetResourceString1664();
            }
        }

        public static string mainWindowStandardImportFinished {
            get {
                return Resources.GetResourceString1674();
            }
        }

        public static string MainWindowStandardImportPartsModel {
            get {
                return Resources.GetResourceString1684();
            }
        }

        public static string MainWindowStandardItemdelete {
            get {
                return Resources.GetResourceString1694();
            }
        }

        public static string MainWindowStandardmenuItemKind {
            get {
                return Resources.GetResourceString1704();
            }
        }

        public static string MainWindowStandardmenuItemMoveUp {
            get {
                return Resources.GetResourceString1714();
            }
        }

        public static string MainWindowStandardmenuItemNew {
            get {
                return Resources.GetResourceString1724();
            }
        }

        public static string MainWindowStandardmenuItemStd {
            get {
                return Resources.GetResourceString1734();
            }
        }

        public static string MainWindowStandardmsgDeleteconf {
            get {
                return Resources.GetResourceString1744();
            }
        }

        public static string MainWindowStandardmsgEmptyInput {
            get {
                return Resources.GetResourceString1754();
            }
        }

        public static string MainWindowStandardmsgIncorectInt {
            get {
                return Resources.GetResourceString1764();
            }
        }

        public static string MainWindowStandardmsgIncorectInt2 {
            get {
                return Resources.GetResourceString1774();
            }
        }

        public static string MainWindowStandardmsgIncorectWireInt2 {
            get {
                return Resources.GetResourceString1784();
            }
        }

        public static string MainWindowStandardmsgIncorectWireInt3 {
            get {
                return Resources.GetResourceString1794();
            }
        }

        public static string MainWindowStandardmsgIncorectWireInt4 {
            get {
                return Resources.GetResourceString1804();
            }
        }

        public static string MainWindowStandardmsgNewStd {
            get {
                return Resources.GetResourceString1814();
            }
        }

        public static string MainWindowStandardmsgPresetOnly {
            get {
                return Resources.GetResourceString1824();
            }
        }

        public static string MainWindowStandardmsgRegistered {
            get {
                return Resources.GetResourceString1834();
            }
        }

        public static string mainWindowStandardnoStdData {
            get {
                return Resources.GetResourceString1844();
            }
        }

        public static string MainWindowStandardSaveConf {
            get {
                return Resources.GetResourceString1854();
            }
        }

        public static string MainWindowstsMsgEdit {
            get {
                return Resources.GetResourceString1864();
            }
        }

        public static string MainWindowstsMsgWoodCheck {
            get {
                return Resources.GetResourceString1874();
            }
        }

        public static string MainWindowtitleActualPrint {
            get {
                return Resources.GetResourceString1884();
            }
        }

        public static string MainWindowTtipTtlbtnStdExport {
            get {
                return Resources.GetResourceString1894();
            }
        }

        public static string MainWindowTtipTtlbtnStdImport {
            get {
                return Resources.GetResourceString1904();
            }
        }

        public static string MainWindowTtipTtlbuttonModelGroupDown {
            get {
                return Resources.GetResourceString1914();
            }
        }

        public static string MainWindowTtipTtlbuttonModelGroupUp {
            get {
                return Resources.GetResourceString1924();
            }
        }

        public static string MainWindowTtipTtlbuttonNewGenre {
            get {
                return Resources.GetResourceString1934();
            }
        }

        public static string MainWindowTtipTtlbuttonStandardAdd {
            get {
                return Resources.GetResourceString1944();
            }
        }

        public static string MainWindowTtipTtlCheckBoxDimTextVisibled {
            get {
                return Resources.GetResourceString1954();
            }
        }

        public static string MainWindowTtipTtlckPictureBackColorMode {
            get {
                return Resources.GetResourceString1964();
            }
        }

        public static string MainWindowTtipTtlStatusBarToggleFloor {
            get {
                return Resources.GetResourceString1974();
            }
        }

        public static string MainWindowTtipTtlStatusBarToggleOutline {
            get {
                return Resources.GetResourceString1984();
            }
        }

        public static string MainWindowTtipTtlStatusBarToggleShadow {
            get {
                return Resources.GetResourceString1994();
            }
        }

        public static string MainWindowTtipTtlStatusBarToggleStumpMenu {
            get {
                return Resources.GetResourceString2004();
            }
        }

        public static string MainWindowTtipTxtbtnStdExport {
            get {
                return Resources.GetResourceString2014();
            }
        }

        public static string MainWindowTtipTxtbtnStdImport {
            get {
                return Resources.GetResourceString2024();
            }
        }

        public static string MainWindowTtipTxtbuttonModelGroupDown {
            get {
                return Resources.GetResourceString2034();
            }
        }

        public static string MainWindowTtipTxtbuttonModelGroupUp {
            get {
                return Resources.GetResourceString2044();
            }
        }

        public static string MainWindowTtipTxtbuttonNewGenre {
            get {
                return Resources.GetResourceString2054();
            }
        }

        public static string MainWindowTtipTxtbuttonStandardAdd {
            get {
                return Resources.GetResourceString2064();
            }
        }

        public static string MainWindowTtipTxtCheckBoxDimTextVisibled {
            get {
                return Resources.GetResourceString2074();
            }
        }

        public static string MainWindowTtipTxtckPictureBackColorMode {
            get {
                return Resources.GetResourceString2084();
            }
        }

        public static string MainWindowTtipTxtStatusBarToggleFloor {
            get {
                return Resources.GetResourceString2094();
            }
        }

        public static string MainWindowTtipTxtStatusBarToggleOutline {
            get {
                return Resources.GetResourceString2104();
            }
        }

        public static string MainWindowTtipTxtStatusBarToggleShadow {
            get {
                return Resources.GetResourceString2114();
            }
        }

        public static string MainWindowTtipTxtStatusBarToggleStumpMenu {
            get {
                return Resources.GetResourceString2124();
            }
        }

        public static string mainWndDummy {
            get {
                return Resources.GetResourceString2134();
            }
        }

        public static string mainWSEyeView {
            get {
                return Resources.GetResourceString2144();
            }
        }

        public static string mainWSHomePos {
            get {
                return Resources.GetResourceString2154();
            }
        }

        public static string mainWSmsgEndDimLine {
            get {
                return Resources.GetResourceString2164();
            }
        }

        public static string mainWSmsgLock {
            get {
                return Resources.GetResourceString2174();
            }
        }

        public static string mainWSmsgProtratSel {
            get {
                return Resources.GetResourceString2184();
            }
        }

        public static string mainWSmsgPutScrw {
            get {
                return Resources.GetResourceString2194();
            }
        }

        public static string mainWSmsgSnap {
            get {
                return Resources.GetResourceString2204();
            }
        }

        public static string mainWSmsgSnapJikko {
            get {
                return Resources.GetResourceString2214();
            }
        }

        public static string mainWSmsgStDimLine {
            get {
                return Resources.GetResourceString2224();
            }
        }

        public static string mainWSPan {
            get {
                return Resources.GetResourceString2234();
            }
        }

        public static string mainWSVoiceOnOFF {
            get {
                return Resources.GetResourceString2244();
            }
        }

        public static string mainWSWalkThroughNotRegist {
            get {
                return Resources.GetResourceString2254();
            }
        }

        public static string mainWSWalkThroughRegist {
            get {
                return Resources.GetResourceString2264();
            }
        }

        public static string mainWSZoomNormal {
            get {
                return Resources.GetResourceString2274();
            }
        }

        public static string mainWSzoomWalkThrough {
            get {
                return Resources.GetResourceString2284();
            }
        }

        public static string makerNameRaldaVio {
            get {
                return Resources.GetResourceString2294();
            }
        }

        public static string manimenuComboTtipTtlGridSepa {
            get {
                return Resources.GetResourceString2304();
            }
        }

        public static string manimenuComboTtipTxtGridSepa {
            get {
                return Resources.GetResourceString2314();
            }
        }

        public static string manipulatorCornerRoundhint {
            get {
                return Resources.GetResourceString2324();
            }
        }

        public static string manipulatorCuthint {
            get {
                return Resources.GetResourceString2334();
            }
        }

        public static string manipulatorDroptoFloorhint {
            get {
                return Resources.GetResourceString2344();
            }
        }

        public static string manipulatorItemRotation {
            get {
                return Resources.GetResourceString2354();
            }
        }

        public static string manipulatorMovehint {
            get {
                return Resources.GetResourceString2364();
            }
        }

        public static string manipulatorPuttoFloorhint {
            get {
                return Resources.GetResourceString2374();
            }
        }

        public static string manipulatorRotationResethint {
            get {
                return Resources.GetResourceString2384();
            }
        }

        public static string manipulatorRothint1 {
            get {
                return Resources.GetResourceString2394();
            }
        }

        public static string manipulatorRothint2 {
            get {
                return Resources.GetResourceString2404();
            }
        }

        public static string manipulatorRothint3 {
            get {
                return Resources.GetResourceString2414();
            }
        }

        public static string manipulatorRothint4 {
            get {
                return Resources.GetResourceString2424();
            }
        }

        public static string manipulatorRoundhint {
            get {
                return Resources.GetResourceString2434();
            }
        }

        public static string manipulatorSizehint {
            get {
                return Resources.GetResourceString2444();
            }
        }

        public static string matHisotrymenuItemDelete {
            get {
                return Resources.GetResourceString2454();
            }
        }

        public static string matHisotrymenuItemUnpinned {
            get {
                return Resources.GetResourceString2464();
            }
        }

        public static string matHistorymenuItemPinned {
            get {
                return Resources.GetResourceString2474();
            }
        }

        public static string matHistoryTooTipHelpMsg {
            get {
                return Resources.GetResourceString2484();
            }
        }

        public static string menuDspGrpBackGrnd {
            get {
                return Resources.GetResourceString2494();
            }
        }

        public static string menuSet_rbnCheckBoxTextBillboard {
            get {
                return Resources.GetResourceString2504();
            }
        }

        public static string menuSet_rbnCheckBoxTextBillboardToolTipTtl {
            get {
                return Resources.GetResourceString2514();
            }
        }

        public static string menuSet_rbnCheckBoxTextBillboardToolTipTxt {
            get {
                return Resources.GetResourceString2524();
            }
        }

        public static string menuSet_rbnGroupTextSize {
            get {
                return Resources.GetResourceString2534();
            }
        }

        public static string MessageInfomsgArea {
            get {
                return Resources.GetResourceString2544();
            }
        }

        public static string MessageInfomsgDepth {
            get {
                return Resources.GetResourceString2554();
            }
        }

        public static string MessageInfomsgHeight {
            get {
                return Resources.GetResourceString2564();
            }
        }

        public static string MessageInfomsgWidth {
            get {
                return Resources.GetResourceString2574();
            }
        }

        public static string MetallicCastor305kg {
            get {
                return Resources.GetResourceString2584();
            }
        }

        public static string MetallicCastor4010kg {
            get {
                return Resources.GetResourceString2594();
            }
        }

        public static string MetallicCastor5015kg {
            get {
                return Resources.GetResourceString2604();
            }
        }

        public static string MetallicCeramicsKonb {
            get {
                return Resources.GetResourceString2613();
            }
        }

        public static string MetallicHandleLarge {
            get {
                return Resources.GetResourceString2623();
            }
        }

        public static string MetallicHandleSmall {
            get {
                return Resources.GetResourceString263();
            }
        }

        public static string msgMakerInfo {
            get {
                return Resources.GetResourceString264();
            }
        }

        public static string msgMakerLinkDisplay {
            get {
                return Resources.GetResourceString265();
            }
        }

        public static string NewBlogArticlesAnnounce {
            get {
                return Resources.ResourceString001();
            }
        }

        public static string NowTrialWindowbuttonQuickStart {
            get {
                return Resources.ResourceString002();
            }
        }

        public static string objectFormatedTextThickness {
            get {
                return Resources.ResourceString003();
            }
        }

        public static string OlstWndbtnFileOpen {
            get {
                return Resources.ResourceString004();
            }
        }

        public static string OlstWndbtnSiteJump {
            get {
                return Resources.ResourceString005();
            }
        }

        public static string OlstWndbtnWindowClose {
            get {
                return Resources.ResourceString006();
            }
        }

        public static string OlstWndcmbCategorySmpl {
            get {
                return Resources.ResourceString007();
            }
        }

        public static string OlstWndcmbCategoryUser {
            get {
                return Resources.ResourceString008();
            }
        }

        public static string OlstWndcmbPageNum100 {
            get {
                return Resources.ResourceString009();
            }
        }

        public static string OlstWndcmbPageNum30 {
            get {
                return Resources.ResourceString010();
            }
        }

        public static string OlstWndcmbPageNum50 {
            get {
                return Resources.ResourceString011();
            }
        }

        public static string OlstWndErrMsgItem_Open {
            get {
                return Resources.ResourceString012();
            }
        }

        public static string OlstWndlblFileTitle {
            get {
                return Resources.ResourceString013();
            }
        }

        public static string OlstWndlblViewInfo {
            get {
                return Resources.ResourceString014();
            }
        }

        public static string OlstWndlblViewInfoPageListVeiw {
            get {
                return Resources.ResourceString015();
            }
        }

        public static string OlstWndlblViewMax {
            get {
                return Resources.ResourceString016();
            }
        }

        public static string OlstWndlblViewPage {
            get {
                return Resources.ResourceString017();
            }
        }

        public static string OlstWndlblWindowInfo {
            get {
                return Resources.ResourceString018();
            }
        }

        public static string OlstWndlblWindowInfoGetOpenList {
            get {
                return Resources.ResourceString019();
            }
        }

        public static string OlstWndNewErrorImageDownload {
            get {
                return Resources.ResourceString020();
            }
        }

        public static string OlstWndTtile {
            get {
                return Resources.ResourceString021();
            }
        }

        public static string openlistlblWindowInfoFinished {
            get {
                return Resources.ResourceString022();
            }
        }

        public static string openlistlblWindowInfoInProcess {
            get {
                return Resources.ResourceString023();
            }
        }

        public static string OtherGenreBrick {
            get {
                return Resources.ResourceString024();
            }
        }

        public static string OtherGenreCarModel {
            get {
                return Resources.ResourceString025();
            }
        }

        public static string OtherGenreConcrete {
            get {
                return Resources.ResourceString026();
            }
        }

        public static string OtherGenreDollModel {
            get {
                return Resources.ResourceString027();
            }
        }

        public static string OtherGenreMetallicMaterial {
            get {
                return Resources.ResourceString028();
            }
        }

        public static string OtherGenreTile {
            get {
                return Resources.ResourceString029();
            }
        }

        public static string ProgressWindowbuttonCancel {
            get {
                return Resources.ResourceString030();
            }
        }

        public static string ProgressWindowtextBlock1 {
            get {
                return Resources.ResourceString031();
            }
        }

        public static string QuickMenuEditCopy {
            get {
                return Resources.ResourceString032();
            }
        }

        public static string QuickMenuEditDel {
            get {
                return Resources.ResourceString033();
            }
        }
    }
}
