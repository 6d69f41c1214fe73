namespace telvoVia.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するための、オーバーライドされたプロパティです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen をもう一度実行するか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        private static global::System.Resources.ResourceManager resourceManagerCache;
        
        private static global::System.Globalization.CultureInfo cultureOverride;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを
        ///   返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return Lookup.GetResourceManager();
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return ResourceLookup.GetCulture();
            }
            set {
                ResourceLookup.SetCulture(value);
            }
        }
        
        public static string _2objectsplashbwProgressMsgRun {
            get {
                return ResourceLookup.GetLocalizedString01();
            }
        }
        
        public static string _2xBooleanmsgexceptionErrorMQO {
            get {
                return ResourceLookup.GetLocalizedString02();
            }
        }
        
        public static string _2xBooleanmsgexceptionErrorOBJ {
            get {
                return ResourceLookup.GetLocalizedString03();
            }
        }
        
        public static string _2xBooleanmsgexceptionErrorSTL {
            get {
                return ResourceLookup.GetLocalizedString04();
            }
        }
        
        public static string _2xCameraViewModeTextBack {
            get {
                return ResourceLookup.GetLocalizedString05();
            }
        }
        
        public static string _2xCameraViewModeTextBottom {
            get {
                return ResourceLookup.GetLocalizedString06();
            }
        }
        
        public static string _2xCameraViewModeTextFront {
            get {
                return ResourceLookup.GetLocalizedString07();
            }
        }
        
        public static string _2xCameraViewModeTextLeft {
            get {
                return ResourceLookup.GetLocalizedString08();
            }
        }
        
        public static string _2xCameraViewModeTextRight {
            get {
                return ResourceLookup.GetLocalizedString09();
            }
        }
        
        public static string _2xCameraViewModeTextTop {
            get {
                return ResourceLookup.GetLocalizedString10();
            }
        }
        
        public static string _2xFilefolder {
            get {
                return ResourceLookup.GetLocalizedString11();
            }
        }
        
        public static string _2xHslColorHue {
            get {
                return ResourceLookup.GetLocalizedString12();
            }
        }
        
        public static string _2xHslColorInvalidHue {
            get {
                return ResourceLookup.GetLocalizedString13();
            }
        }
        
        public static string _2xHslColorLightness {
            get {
                return Lookup.LocalizedText001();
            }
        }
        
        public static string _2xHslColorsaturation {
            get {
                return Lookup.LocalizedText002();
            }
        }
        
        public static string _2xLogException {
            get {
                return Lookup.LocalizedText003();
            }
        }
        
        public static string _2xManipulatormsgHint_rotation {
            get {
                return Lookup.LocalizedText004();
            }
        }
        
        public static string _2xMsgManagerSetSelectedItemobjCnt {
            get {
                return Lookup.LocalizedText005();
            }
        }
        
        public static string _2xobjectsplashbwProgressMsgSt {
            get {
                return Lookup.LocalizedText006();
            }
        }
        
        public static string _2xobjectsplashlabelMsgCtn {
            get {
                return Lookup.LocalizedText007();
            }
        }
        
        public static string _2xStandardManagerExmsgLoadFileRead {
            get {
                return Lookup.LocalizedText008();
            }
        }
        
        public static string _3xMsgManagerSetHotItemobjCnt {
            get {
                return Lookup.LocalizedText009();
            }
        }
        
        public static string AggregateWndbuttonClose {
            get {
                return Lookup.LocalizedText010();
            }
        }
        
        public static string AggregateWndColInclude {
            get {
                return Lookup.LocalizedText011();
            }
        }
        
        public static string AggregateWndColLength {
            get {
                return Lookup.LocalizedText012();
            }
        }
        
        public static string AggregateWndColName {
            get {
                return Lookup.LocalizedText013();
            }
        }
        
        public static string AggregateWndColPartCnt {
            get {
                return Lookup.LocalizedText014();
            }
        }
        
        public static string AggregateWndColRefPrice {
            get {
                return Lookup.LocalizedText015();
            }
        }
        
        public static string AggregateWndColRemarks {
            get {
                return Lookup.LocalizedText016();
            }
        }
        
        public static string AggregateWndColThickNess {
            get {
                return Lookup.LocalizedText017();
            }
        }
        
        public static string AggregateWndColUnitPrice {
            get {
                return Lookup.LocalizedText018();
            }
        }
        
        public static string AggregateWndColWidth {
            get {
                return Lookup.LocalizedText019();
            }
        }
        
        public static string AggregateWndLblPriceTotal {
            get {
                return Lookup.LocalizedText020();
            }
        }
        
        public static string AggregateWndTitle {
            get {
                return Lookup.LocalizedText021();
            }
        }
        
        public static string appHandleImproperlyMsg {
            get {
                return Lookup.LocalizedText022();
            }
        }
        
        public static string appmsgRegistryEdited {
            get {
                return Lookup.LocalizedText023();
            }
        }
        
        public static string appmsgrunning {
            get {
                return Lookup.LocalizedText024();
            }
        }
        
        public static string ArFileExportbtnFileExport {
            get {
                return Lookup.LocalizedText025();
            }
        }
        
        public static string ArFileExportbtnWindowCancel {
            get {
                return Lookup.LocalizedText026();
            }
        }
        
        public static string ArFileExportcboItemNoConnectedDevices {
            get {
                return Lookup.LocalizedText027();
            }
        }
        
        public static string ArFileExportExistSaveFile {
            get {
                return Lookup.LocalizedText028();
            }
        }
        
        public static string ArFileExportFailedExport {
            get {
                return Lookup.LocalizedText029();
            }
        }
        
        public static string ArFileExportFileNameEmpty {
            get {
                return Lookup.LocalizedText030();
            }
        }
        
        public static string ArFileExportFileNameRestrictions {
            get {
                return Lookup.LocalizedText031();
            }
        }
        
        public static string ArFileExportInfo1 {
            get {
                return Lookup.LocalizedText032();
            }
        }
        
        public static string ArFileExportInfo2 {
            get {
                return Lookup.LocalizedText033();
            }
        }
        
        public static string ArFileExportInfo3 {
            get {
                return Lookup.LocalizedText034();
            }
        }
        
        public static string ArFileExportInfo4 {
            get {
                return Lookup.LocalizedText035();
            }
        }
        
        public static string ArFileExportMsgIsMTPMode {
            get {
                return Lookup.LocalizedText036();
            }
        }
        
        public static string ArFileExportMsgNoPortableDevices {
            get {
                return Lookup.LocalizedText037();
            }
        }
        
        public static string ArFileExportSuccessExport {
            get {
                return Lookup.LocalizedText038();
            }
        }
        
        public static string ArFileExportTitle {
            get {
                return Lookup.LocalizedText039();
            }
        }
        
        public static string ArFileExportTxtBkFileName {
            get {
                return Lookup.LocalizedText040();
            }
        }
        
        public static string ArFileExportTxtBkSaveTerminal {
            get {
                return Lookup.LocalizedText041();
            }
        }
        
        public static string BrickCommon {
            get {
                return Lookup.LocalizedText042();
            }
        }
        
        public static string BrickHalf {
            get {
                return Lookup.LocalizedText043();
            }
        }
        
        public static string BrickOther {
            get {
                return Lookup.LocalizedText044();
            }
        }
        
        public static string BrickPavingCommon {
            get {
                return Lookup.LocalizedText045();
            }
        }
        
        public static string BrickPavingHalf {
            get {
                return Lookup.LocalizedText046();
            }
        }
        
        public static string BrickThin {
            get {
                return Lookup.LocalizedText047();
            }
        }
        
        public static string btnCommonCancel {
            get {
                return Lookup.LocalizedText048();
            }
        }
        
        public static string buttonClose {
            get {
                return Lookup.LocalizedText049();
            }
        }
        
        public static string CalculatorCalculatorbtnCancel {
            get {
                return Lookup.LocalizedText050();
            }
        }
        
        public static string CarCompact {
            get {
                return Lookup.LocalizedText051();
            }
        }
        
        public static string CarLightVehicle {
            get {
                return Lookup.LocalizedText052();
            }
        }
        
        public static string CarMinivan {
            get {
                return Lookup.LocalizedText053();
            }
        }
        
        public static string CarSedan {
            get {
                return Lookup.LocalizedText054();
            }
        }
        
        public static string colEditStdThikness {
            get {
                return Lookup.LocalizedText055();
            }
        }
        
        public static string colHeaderDiyStdMeshDia {
            get {
                return Lookup.LocalizedText056();
            }
        }
        
        public static string colHeaderDiyStdMeshPitch {
            get {
                return Lookup.LocalizedText057();
            }
        }
        
        public static string CommentInputWindowLblInfo {
            get {
                return Lookup.LocalizedText058();
            }
        }
        
        public static string companyName {
            get {
                return Lookup.LocalizedText059();
            }
        }
        
        public static string ConcreteBasesSone75 {
            get {
                return Lookup.LocalizedText060();
            }
        }
        
        public static string ConcreteBaseStone90 {
            get {
                return Lookup.LocalizedText061();
            }
        }
        
        public static string ConcreteBaseStonePaddle150 {
            get {
                return Lookup.LocalizedText062();
            }
        }
        
        public static string ConcreteBaseStonePaddle240 {
            get {
                return Lookup.LocalizedText063();
            }
        }
        
        public static string ConcreteFenceBlock250 {
            get {
                return Lookup.LocalizedText064();
            }
        }
        
        public static string ConcreteFenceBlock450 {
            get {
                return Lookup.LocalizedText065();
            }
        }
        
        public static string ConcreteLightweight10Common {
            get {
                return Lookup.LocalizedText066();
            }
        }
        
        public static string ConcreteLightweight10Half {
            get {
                return Lookup.LocalizedText067();
            }
        }
        
        public static string ConcreteLightweight10Other {
            get {
                return Lookup.LocalizedText068();
            }
        }
        
        public static string ConcreteLightweight10Thin {
            get {
                return Lookup.LocalizedText069();
            }
        }
        
        public static string ConcreteLightweight12Common {
            get {
                return Lookup.LocalizedText070();
            }
        }
        
        public static string ConcreteLightweight12Half {
            get {
                return Lookup.LocalizedText071();
            }
        }
        
        public static string ConcreteLightweight12Thin {
            get {
                return Lookup.LocalizedText072();
            }
        }
        
        public static string ConcreteLightweight15Common {
            get {
                return Lookup.LocalizedText073();
            }
        }
        
        public static string ConcreteLightweight15Half {
            get {
                return Lookup.LocalizedText074();
            }
        }
        
        public static string ConcreteLightweight15Thin {
            get {
                return Lookup.LocalizedText075();
            }
        }
        
        public static string CutAggregateListcolHeadKind {
            get {
                return Lookup.LocalizedText076();
            }
        }
        
        public static string CutAggregateListcolHeadQty {
            get {
                return Lookup.LocalizedText077();
            }
        }
        
        public static string CutAggregateListcolHeadSubtotal {
            get {
                return Lookup.LocalizedText078();
            }
        }
        
        public static string CutAggregateListcolHeadUnitPrice {
            get {
                return Lookup.LocalizedText079();
            }
        }
        
        public static string CutAggregateListColhHeadSize {
            get {
                return Lookup.LocalizedText080();
            }
        }
        
        public static string CutAggregateListGrandTotal {
            get {
                return Lookup.LocalizedText081();
            }
        }
        
        public static string CutAggregateListlabelHeadder {
            get {
                return Lookup.LocalizedText082();
            }
        }
        
        public static string CutAggregateListtextBlockTotalCost {
            get {
                return Lookup.LocalizedText083();
            }
        }
        
        public static string CutBaseCommentAddComment {
            get {
                return Lookup.LocalizedText084();
            }
        }
        
        public static string CutBaseCommenttextBlockComment {
            get {
                return Lookup.LocalizedText085();
            }
        }
        
        public static string CutBaseNewPagetxtBlockPageBreak {
            get {
                return Lookup.LocalizedText086();
            }
        }
        
        public static string CutBasePrintPageError {
            get {
                return Lookup.LocalizedText087();
            }
        }
        
        public static string CutListManagerMoveMsg {
            get {
                return Lookup.LocalizedText088();
            }
        }
        
        public static string CutListManagerMoveMsgTtl {
            get {
                return Lookup.LocalizedText089();
            }
        }
        
        public static string CutListPrintPreviewWindowclose {
            get {
                return Lookup.LocalizedText090();
            }
        }
        
        public static string CutListPrintPreviewWindowDisp {
            get {
                return Lookup.LocalizedText091();
            }
        }
        
        public static string CutListPrintPreviewWindowDispItemALL {
            get {
                return Lookup.LocalizedText092();
            }
        }
        
        public static string CutListPrintPreviewWindowNextPage {
            get {
                return Lookup.LocalizedText093();
            }
        }
        
        public static string CutListPrintPreviewWindowPrevPage {
            get {
                return Lookup.LocalizedText094();
            }
        }
        
        public static string CutListPrintPreviewWindowPrint {
            get {
                return Lookup.LocalizedText095();
            }
        }
        
        public static string CutListPrintPreviewWindowTitle {
            get {
                return Lookup.LocalizedText096();
            }
        }
        
        public static string DisableReasonPerspective {
            get {
                return Lookup.LocalizedText097();
            }
        }
        
        public static string diyMatAlumiChannel {
            get {
                return Lookup.LocalizedText098();
            }
        }
        
        public static string DiyMaterialChannel {
            get {
                return Lookup.LocalizedText099();
            }
        }
        
        public static string DiyMaterialFlatbar {
            get {
                return Lookup.LocalizedText100();
            }
        }
        
        public static string DiyMaterialLAngle {
            get {
                return Lookup.LocalizedText101();
            }
        }
        
        public static string DiyMaterialPipe {
            get {
                return Lookup.LocalizedText102();
            }
        }
        
        public static string DiyMaterialThickness {
            get {
                return Lookup.LocalizedText103();
            }
        }
        
        public static string DiyMeshName {
            get {
                return Lookup.LocalizedText104();
            }
        }
        
        public static string DiyMeshPitchName {
            get {
                return Lookup.LocalizedText105();
            }
        }
        
        public static string DiyTypeExpanded {
            get {
                return Lookup.LocalizedText106();
            }
        }
        
        public static string DiyTypePlain {
            get {
                return Lookup.LocalizedText107();
            }
        }
        
        public static string DiyTypeTortoise {
            get {
                return Lookup.LocalizedText108();
            }
        }
        
        public static string DollAdult170 {
            get {
                return Lookup.LocalizedText109();
            }
        }
        
        public static string DollBaby100 {
            get {
                return Lookup.LocalizedText110();
            }
        }
        
        public static string DollChild130 {
            get {
                return Lookup.LocalizedText111();
            }
        }
        
        public static string DollSittingAdult170 {
            get {
                return Lookup.LocalizedText112();
            }
        }
        
        public static string DollSittingBaby100 {
            get {
                return Lookup.LocalizedText113();
            }
        }
        
        public static string DollSittingChild130 {
            get {
                return Lookup.LocalizedText114();
            }
        }
        
        public static string EditDiyMatWindowHeight {
            get {
                return Lookup.LocalizedText115();
            }
        }
        
        public static string EditDiyMatWindowLength {
            get {
                return Lookup.LocalizedText116();
            }
        }
        
        public static string EditDiyMatWindowPrice {
            get {
                return Lookup.LocalizedText117();
            }
        }
        
        public static string EditDiyMatWindowPriceUnit {
            get {
                return Lookup.LocalizedText118();
            }
        }
        
        public static string EditDiyMatWindowThickness {
            get {
                return Lookup.LocalizedText119();
            }
        }
        
        public static string EditDiyMatWindowWeight {
            get {
                return Lookup.LocalizedText120();
            }
        }
        
        public static string EditDiyMatWindowWidth {
            get {
                return Lookup.LocalizedText121();
            }
        }
        
        public static string EditStandard {
            get {
                return Lookup.LocalizedText122();
            }
        }
        
        public static string EditStdbuttonCancel {
            get {
                return Lookup.LocalizedText123();
            }
        }
        
        public static string EditStdbuttonDelete {
            get {
                return Lookup.LocalizedText124();
            }
        }
        
        public static string EditStdbuttonRegister {
            get {
                return Lookup.LocalizedText125();
            }
        }
        
        public static string EditStdcboItemGLTmbr {
            get {
                return Lookup.LocalizedText126();
            }
        }
        
        public static string EditStdcboItemIronA {
            get {
                return Lookup.LocalizedText127();
            }
        }
        
        public static string EditStdcboItemKimoku {
            get {
                return Lookup.LocalizedText128();
            }
        }
        
        public static string EditStdCboItemsNashi {
            get {
                return Lookup.LocalizedText129();
            }
        }
        
        public static string EditStdcboItemVeneer {
            get {
                return Lookup.LocalizedText130();
            }
        }
        
        public static string EditStdcolDiameter {
            get {
                return Lookup.LocalizedText131();
            }
        }
        
        public static string EditStdcolLength {
            get {
                return Lookup.LocalizedText132();
            }
        }
        
        public static string EditStdcolName {
            get {
                return Lookup.LocalizedText133();
            }
        }
        
        public static string EditStdColRefHeader {
            get {
                return Lookup.LocalizedText134();
            }
        }
        
        public static string EditStdcolTexture {
            get {
                return Lookup.LocalizedText135();
            }
        }
        
        public static string EditStdcolThickness {
            get {
                return Lookup.LocalizedText136();
            }
        }
        
        public static string EditStdcolWeight {
            get {
                return Lookup.LocalizedText137();
            }
        }
        
        public static string EditStdcolWidth {
            get {
                return Lookup.LocalizedText138();
            }
        }
        
        public static string EditStdDataDefaultName {
            get {
                return Lookup.LocalizedText139();
            }
        }
        
        public static string EditStdlblCmnHead1 {
            get {
                return Lookup.LocalizedText140();
            }
        }
        
        public static string EditStdlblCylinder {
            get {
                return Lookup.LocalizedText141();
            }
        }
        
        public static string EditStdlblLumber {
            get {
                return Lookup.LocalizedText142();
            }
        }
        
        public static string EditStdlblPineBoard {
            get {
                return Lookup.LocalizedText143();
            }
        }
        
        public static string EditStdlblPlyWood {
            get {
                return Lookup.LocalizedText144();
            }
        }
        
        public static string EditStdlblRoundBoard {
            get {
                return Lookup.LocalizedText145();
            }
        }
        
        public static string EditStdlblSizePreset1 {
            get {
                return Lookup.LocalizedText146();
            }
        }
        
        public static string EditStdlblSizePreset2 {
            get {
                return Lookup.LocalizedText147();
            }
        }
        
        public static string EditStdTitle {
            get {
                return Lookup.LocalizedText148();
            }
        }
        
        public static string EditStdTooltipCheckBox {
            get {
                return Lookup.LocalizedText149();
            }
        }
        
        public static string EditStdTooltipCheckBoxHead {
            get {
                return Lookup.LocalizedText150();
            }
        }
        
        public static string EditStdTTipbuttonCancel {
            get {
                return Lookup.LocalizedText151();
            }
        }
        
        public static string EditStdTTipbuttonDelete {
            get {
                return Lookup.LocalizedText152();
            }
        }
        
        public static string EditStdTTipbuttonRegister {
            get {
                return Lookup.LocalizedText153();
            }
        }
        
        public static string EditStdTTipCheckBox {
            get {
                return Lookup.LocalizedText154();
            }
        }
        
        public static string EditStdTTipcolCheckBox {
            get {
                return Lookup.LocalizedText155();
            }
        }
        
        public static string EditStdTTipColTexture {
            get {
                return Lookup.LocalizedText156();
            }
        }
        
        public static string ErrorLogViewerClose {
            get {
                return Lookup.LocalizedText157();
            }
        }
        
        public static string ErrorLogViewerCopy {
            get {
                return Lookup.LocalizedText158();
            }
        }
        
        public static string ErrorLogViewerTitle {
            get {
                return Lookup.LocalizedText159();
            }
        }
        
        public static string GetDeviceCapsWrapperExceptionInputMiss {
            get {
                return Lookup.LocalizedText160();
            }
        }
        
        public static string glCtrlMouseMoveCapture {
            get {
                return Lookup.LocalizedText161();
            }
        }
        
        public static string grpdiyMatAlum_c {
            get {
                return Lookup.LocalizedText162();
            }
        }
        
        public static string grpdiyMatAlum_h {
            get {
                return Lookup.LocalizedText163();
            }
        }
        
        public static string grpdiyMatAlumiAngle {
            get {
                return Lookup.LocalizedText164();
            }
        }
        
        public static string grpdiyMatAlumiChannel {
            get {
                return Lookup.LocalizedText165();
            }
        }
        
        public static string grpdiyMatAlumiFlatbar {
            get {
                return Lookup.LocalizedText166();
            }
        }
        
        public static string grpdiyMatAlumiPipe {
            get {
                return Lookup.LocalizedText167();
            }
        }
        
        public static string grpDiyMatMetalNet {
            get {
                return Lookup.LocalizedText168();
            }
        }
        
        public static string grpdiyMatSteel_c {
            get {
                return Lookup.LocalizedText169();
            }
        }
        
        public static string grpdiyMatSteel_h {
            get {
                return Lookup.LocalizedText170();
            }
        }
        
        public static string grpdiyMatSteel_t {
            get {
                return Lookup.LocalizedText171();
            }
        }
        
        public static string grpdiyMatSteelAngle {
            get {
                return Lookup.LocalizedText172();
            }
        }
        
        public static string grpdiyMatSteelFlatbar {
            get {
                return Lookup.LocalizedText173();
            }
        }
        
        public static string grpdiyMatSteelPipe {
            get {
                return Lookup.LocalizedText174();
            }
        }
        
        public static string grpdiyMatWaveBoard {
            get {
                return Lookup.LocalizedText175();
            }
        }
        
        public static string ImportCsvWindowAluminiumChannel {
            get {
                return Lookup.LocalizedText176();
            }
        }
        
        public static string ImportCsvWindowAluminiumFlatBar {
            get {
                return Lookup.LocalizedText177();
            }
        }
        
        public static string ImportCsvWindowAluminiumLAngle {
            get {
                return Lookup.LocalizedText178();
            }
        }
        
        public static string ImportCsvWindowAluminiumSquarePipe {
            get {
                return Lookup.LocalizedText179();
            }
        }
        
        public static string ImportCsvWindowbuttonCancel {
            get {
                return Lookup.LocalizedText180();
            }
        }
        
        public static string ImportCsvWindowbuttonReload {
            get {
                return Lookup.LocalizedText181();
            }
        }
        
        public static string ImportCsvWindowcolHeadContent {
            get {
                return Lookup.LocalizedText182();
            }
        }
        
        public static string ImportCsvWindowcolHeadItemName {
            get {
                return Lookup.LocalizedText183();
            }
        }
        
        public static string ImportCsvWindowcolHeadItemNo {
            get {
                return Lookup.LocalizedText184();
            }
        }
        
        public static string ImportCsvWindowcolHeadMatName {
            get {
                return Lookup.LocalizedText185();
            }
        }
        
        public static string ImportCsvWindowcolHeadResult {
            get {
                return Lookup.LocalizedText186();
            }
        }
        
        public static string ImportCsvWindowcolHeadRowNum {
            get {
                return Lookup.LocalizedText187();
            }
        }
        
        public static string ImportCsvWindowColor {
            get {
                return Lookup.LocalizedText188();
            }
        }
        
        public static string ImportCsvWindowcolorcodeEmpty {
            get {
                return Lookup.LocalizedText189();
            }
        }
        
        public static string ImportCsvWindowcolorcoderange {
            get {
                return Lookup.LocalizedText190();
            }
        }
        
        public static string ImportCsvWindowCsheet {
            get {
                return Lookup.LocalizedText191();
            }
        }
        
        public static string ImportCsvWindowCylinder {
            get {
                return Lookup.LocalizedText192();
            }
        }
        
        public static string ImportCsvWindowDecimalNumberRange {
            get {
                return Lookup.LocalizedText193();
            }
        }
        
        public static string ImportCsvWindowDimeter {
            get {
                return Lookup.LocalizedText194();
            }
        }
        
        public static string ImportCsvWindowDIYtypeHeader {
            get {
                return Lookup.LocalizedText195();
            }
        }
        
        public static string ImportCsvWindowFileError {
            get {
                return Lookup.LocalizedText196();
            }
        }
        
        public static string ImportCsvWindowHeight {
            get {
                return Lookup.LocalizedText197();
            }
        }
        
        public static string ImportCsvWindowImportDataZero {
            get {
                return Lookup.LocalizedText198();
            }
        }
        
        public static string ImportCsvWindowInputEmptyMsg {
            get {
                return Lookup.LocalizedText199();
            }
        }
        
        public static string ImportCsvWindowinputNumber {
            get {
                return Lookup.LocalizedText200();
            }
        }
        
        public static string ImportCsvWindowinsufficientItems {
            get {
                return Lookup.LocalizedText201();
            }
        }
        
        public static string ImportCsvWindowItemName {
            get {
                return Lookup.LocalizedText202();
            }
        }
        
        public static string ImportCsvWindowItemNo {
            get {
                return Lookup.LocalizedText203();
            }
        }
        
        public static string ImportCsvWindowItemNoRange {
            get {
                return Lookup.LocalizedText204();
            }
        }
        
        public static string ImportCsvWindowLength {
            get {
                return Lookup.LocalizedText205();
            }
        }
        
        public static string ImportCsvWindowloadComplete {
            get {
                return Lookup.LocalizedText206();
            }
        }
        
        public static string ImportCsvWindowLoading {
            get {
                return Lookup.LocalizedText207();
            }
        }
        
        public static string ImportCsvWindowLumber {
            get {
                return Lookup.LocalizedText208();
            }
        }
        
        public static string ImportCsvWindowNoFile {
            get {
                return Lookup.LocalizedText209();
            }
        }
        
        public static string ImportCsvWindowPboard {
            get {
                return Lookup.LocalizedText210();
            }
        }
        
        public static string ImportCsvWindowPlywood {
            get {
                return Lookup.LocalizedText211();
            }
        }
        
        public static string ImportCsvWindowPrice {
            get {
                return Lookup.LocalizedText212();
            }
        }
        
        public static string ImportCsvWindowRboard {
            get {
                return Lookup.LocalizedText213();
            }
        }
        
        public static string ImportCsvWindowReadingError {
            get {
                return Lookup.LocalizedText214();
            }
        }
        
        public static string ImportCsvWindowReflection {
            get {
                return Lookup.LocalizedText215();
            }
        }
        
        public static string ImportCsvWindowRefletionTransparent {
            get {
                return Lookup.LocalizedText216();
            }
        }
        
        public static string ImportCsvWindowSheetTypeHeader {
            get {
                return Lookup.LocalizedText217();
            }
        }
        
        public static string ImportCsvWindowSizeRange {
            get {
                return Lookup.LocalizedText218();
            }
        }
        
        public static string ImportCsvWindowsteelFlatBar {
            get {
                return Lookup.LocalizedText219();
            }
        }
        
        public static string ImportCsvWindowsteelLangle {
            get {
                return Lookup.LocalizedText220();
            }
        }
        
        public static string ImportCsvWindowsteelSquarePipe {
            get {
                return Lookup.LocalizedText221();
            }
        }
        
        public static string ImportCsvWindowTBErrorMsg1 {
            get {
                return Lookup.LocalizedText222();
            }
        }
        
        public static string ImportCsvWindowTBErrorMsg2 {
            get {
                return Lookup.LocalizedText223();
            }
        }
        
        public static string ImportCsvWindowTBHeader {
            get {
                return Lookup.LocalizedText224();
            }
        }
        
        public static string ImportCsvWindowTBNGItems {
            get {
                return Lookup.LocalizedText225();
            }
        }
        
        public static string ImportCsvWindowTBNormalMsg {
            get {
                return Lookup.LocalizedText226();
            }
        }
        
        public static string ImportCsvWindowTBOKItems {
            get {
                return Lookup.LocalizedText227();
            }
        }
        
        public static string ImportCsvWindowTextureNo {
            get {
                return Lookup.LocalizedText228();
            }
        }
        
        public static string ImportCsvWindowtexturerange {
            get {
                return Lookup.LocalizedText229();
            }
        }
        
        public static string ImportCsvWindowThickness {
            get {
                return Lookup.LocalizedText230();
            }
        }
        
        public static string ImportCsvWindowTitle {
            get {
                return Lookup.LocalizedText231();
            }
        }
        
        public static string ImportCsvWindowTransparency {
            get {
                return Lookup.LocalizedText232();
            }
        }
        
        public static string ImportCsvWindowTsheet {
            get {
                return Lookup.LocalizedText233();
            }
        }
        
        public static string ImportCsvWindowWeight {
            get {
                return Lookup.LocalizedText234();
            }
        }
        
        public static string ImportCsvWindowWidth {
            get {
                return Lookup.LocalizedText235();
            }
        }
        
        public static string ImportCsvWindowWireMeshCustom {
            get {
                return Lookup.LocalizedText236();
            }
        }
        
        public static string JumpToBlogArticlesList {
            get {
                return Lookup.LocalizedText237();
            }
        }
        
        public static string labelLicense {
            get {
                return Lookup.LocalizedText238();
            }
        }
        
        public static string lcnmianNotRegist {
            get {
                return Lookup.LocalizedText239();
            }
        }
        
        public static string LengthWindowTipChange {
            get {
                return Lookup.LocalizedText240();
            }
        }
        
        public static string LengthWindowTipMaxMin {
            get {
                return Lookup.LocalizedText241();
            }
        }
        
        public static string LengthWindowTitle {
            get {
                return Lookup.LocalizedText242();
            }
        }
        
        public static string LengthWindowTxtChange {
            get {
                return Lookup.LocalizedText243();
            }
        }
        
        public static string LengthWindowTxtMax {
            get {
                return Lookup.LocalizedText244();
            }
        }
        
        public static string LengthWindowTxtMin {
            get {
                return Lookup.LocalizedText245();
            }
        }
        
        public static string Logmsg {
            get {
                return Lookup.LocalizedText246();
            }
        }
        
        public static string mainArFileSavedlgFilter {
            get {
                return Lookup.LocalizedText247();
            }
        }
        
        public static string mainArFileSavedlgTtl {
            get {
                return Lookup.LocalizedText248();
            }
        }
        
        public static string mainbakstgbtnstartPrint {
            get {
                return Lookup.LocalizedText249();
            }
        }
        
        public static string mainBksDXFSelectUnit {
            get {
                return Lookup.LocalizedText250();
            }
        }
        
        public static string mainBksDXFUnitInches {
            get {
                return Lookup.LocalizedText251();
            }
        }
        
        public static string mainBksDXFUnitMillimetres {
            get {
                return Lookup.LocalizedText252();
            }
        }
        
        public static string mainBksPrinteItemNotInstall {
            get {
                return Lookup.LocalizedText253();
            }
        }
        
        public static string mainbkstgArformatSave {
            get {
                return Lookup.LocalizedText254();
            }
        }
        
        public static string mainbkstgArMarkerPrintTxtB {
            get {
                return Lookup.LocalizedText255();
            }
        }
        
        public static string mainbkstgButtonArMarkerPrint {
            get {
                return Lookup.LocalizedText256();
            }
        }
        
        public static string mainbkstgButtonDialogSaveArAs {
            get {
                return Lookup.LocalizedText257();
            }
        }
        
        public static string mainbkstgButtonPortableDeviceSaveArAs {
            get {
                return Lookup.LocalizedText258();
            }
        }
        
        public static string mainbkstgButtonSaveDxfAsFilter {
            get {
                return Lookup.LocalizedText259();
            }
        }
        
        public static string mainbkstgButtonSaveDxfAsTitle {
            get {
                return Lookup.LocalizedText260();
            }
        }
        
        public static string mainbkstgimageArIconTitle {
            get {
                return Lookup.LocalizedText261();
            }
        }
        
        public static string mainbstgBtnExport {
            get {
                return Lookup.GetResourceString001();
            }
        }
        
        public static string mainbstgBtnFldr {
            get {
                return Lookup.GetResourceString002();
            }
        }
        
        public static string mainbstgBtnLanguae {
            get {
                return Lookup.GetResourceString003();
            }
        }
        
        public static string mainbstgBtnLicense {
            get {
                return Lookup.GetResourceString004();
            }
        }
        
        public static string mainbstgBtnNew {
            get {
                return Lookup.GetResourceString005();
            }
        }
        
        public static string mainbstgBtnOnline {
            get {
                return Lookup.GetResourceString006();
            }
        }
        
        public static string mainbstgBtnPrint {
            get {
                return Lookup.GetResourceString007();
            }
        }
        
        public static string mainbstgBtnSave {
            get {
                return Lookup.GetResourceString008();
            }
        }
        
        public static string mainbstgBtnSaveAs {
            get {
                return Lookup.GetResourceString009();
            }
        }
        
        public static string mainbstgBtnSaveDXF {
            get {
                return Lookup.GetResourceString010();
            }
        }
        
        public static string mainbstgBtnSaveImg {
            get {
                return Lookup.GetResourceString011();
            }
        }
        
        public static string mainbstgBtnSaveStl {
            get {
                return Lookup.GetResourceString012();
            }
        }
        
        public static string mainbstgBtnShowLogErro {
            get {
                return Lookup.GetResourceString013();
            }
        }
        
        public static string mainbstgCBMergeOpen {
            get {
                return Lookup.GetResourceString014();
            }
        }
        
        public static string mainbstgCBSelectAll {
            get {
                return Lookup.GetResourceString015();
            }
        }
    }
}
