namespace telvoVia.Properties {
    public partial class Resources {
        
        public static string QuickMenuEditGroup {
            get {
                return ResourceLookup.ResourceString034();
            }
        }

        public static string QuickMenuEditRedo {
            get {
                return ResourceLookup.ResourceString035();
            }
        }

        public static string QuickMenuEditSave {
            get {
                return ResourceLookup.ResourceString036();
            }
        }

        public static string QuickMenuEditUndo {
            get {
                return ResourceLookup.ResourceString037();
            }
        }

        public static string QuickMenuEditUngroup {
            get {
                return ResourceLookup.ResourceString038();
            }
        }

        public static string QuickMenuToolAggregate {
            get {
                return ResourceLookup.ResourceString039();
            }
        }

        public static string QuickMenuToolCalculator {
            get {
                return ResourceLookup.ResourceString040();
            }
        }

        public static string RegistVer1WindowTxtblockRun1 {
            get {
                return ResourceLookup.ResourceString041();
            }
        }

        public static string RegistVer1WindowTxtblockRun2 {
            get {
                return ResourceLookup.ResourceString042();
            }
        }

        public static string RegistVer1WindowTxtblockRun3 {
            get {
                return ResourceLookup.ResourceString043();
            }
        }

        public static string RegistWindowmsgInputChkAuthentication {
            get {
                return ResourceLookup.ResourceString044();
            }
        }

        public static string RegistWindowmsgInputChkNameEmpty {
            get {
                return ResourceLookup.ResourceString045();
            }
        }

        public static string RegistWindowmsgLicenseSuccess {
            get {
                return ResourceLookup.ResourceString046();
            }
        }

        public static string RegistWindowNgMgs {
            get {
                return ResourceLookup.ResourceString047();
            }
        }

        public static string RgstWndbuttonRegistCancel {
            get {
                return ResourceLookup.ResourceString048();
            }
        }

        public static string RgstWndbuttonRegistOK {
            get {
                return ResourceLookup.ResourceString049();
            }
        }

        public static string RgstWndmsgLiceneProblem1 {
            get {
                return ResourceLookup.ResourceString050();
            }
        }

        public static string RgstWndmsgLiceneProblem2 {
            get {
                return ResourceLookup.ResourceString051();
            }
        }

        public static string RgstWndmsgLiceneProblem3 {
            get {
                return ResourceLookup.ResourceString052();
            }
        }

        public static string RgstWndmsgNameEmpty {
            get {
                return ResourceLookup.ResourceString053();
            }
        }

        public static string RgstWndmsgRgstSuccess1 {
            get {
                return ResourceLookup.ResourceString054();
            }
        }

        public static string RgstWndmsgRgstSuccess2 {
            get {
                return ResourceLookup.ResourceString055();
            }
        }

        public static string RgstWndmsgRgstSuccess3 {
            get {
                return ResourceLookup.ResourceString056();
            }
        }

        public static string RgstWndTitleAuthenticationNG {
            get {
                return ResourceLookup.ResourceString057();
            }
        }

        public static string RgstWndTitleAuthenticationOK {
            get {
                return ResourceLookup.ResourceString058();
            }
        }

        public static string RgstWndTitleNameEmpty {
            get {
                return ResourceLookup.ResourceString059();
            }
        }

        public static string RgstWndTxtBlkRegistInfo1 {
            get {
                return ResourceLookup.ResourceString060();
            }
        }

        public static string RgstWndTxtBlkRegistInfo2 {
            get {
                return ResourceLookup.ResourceString061();
            }
        }

        public static string RgstWndWMarkKey {
            get {
                return ResourceLookup.ResourceString062();
            }
        }

        public static string RgstWndWMarkLicenseId {
            get {
                return ResourceLookup.ResourceString063();
            }
        }

        public static string RgstWndWMarkName {
            get {
                return ResourceLookup.ResourceString064();
            }
        }

        public static string RgstWndwTextBoxAddress {
            get {
                return ResourceLookup.ResourceString065();
            }
        }

        public static string RgstWndwTextBoxKey {
            get {
                return ResourceLookup.ResourceString066();
            }
        }

        public static string RgstWndwTextBoxName {
            get {
                return ResourceLookup.ResourceString067();
            }
        }

        public static string sidepanelComboStyleEdgeOnly {
            get {
                return ResourceLookup.ResourceString068();
            }
        }

        public static string sidepanelComboStyleNormal {
            get {
                return ResourceLookup.ResourceString069();
            }
        }

        public static string sidepanelLblCutThick1 {
            get {
                return ResourceLookup.ResourceString070();
            }
        }

        public static string sidepanelLblCutThick2 {
            get {
                return ResourceLookup.ResourceString071();
            }
        }

        public static string sidepanelLblCutWidth1 {
            get {
                return ResourceLookup.ResourceString072();
            }
        }

        public static string sidepanelLblCutWidth2 {
            get {
                return ResourceLookup.ResourceString073();
            }
        }

        public static string sidepanelLblRound1 {
            get {
                return ResourceLookup.ResourceString074();
            }
        }

        public static string sidepanelLblRound2 {
            get {
                return ResourceLookup.ResourceString075();
            }
        }

        public static string sidepanelLblRound3 {
            get {
                return ResourceLookup.ResourceString076();
            }
        }

        public static string sidepanelLblRound4 {
            get {
                return ResourceLookup.ResourceString077();
            }
        }

        public static string sidepanelTtipTtlChkAspectRatio {
            get {
                return ResourceLookup.ResourceString078();
            }
        }

        public static string sidepanelTtipTtlChkDispEdge {
            get {
                return ResourceLookup.ResourceString079();
            }
        }

        public static string sidepanelTtipTtlChkFontBold {
            get {
                return ResourceLookup.ResourceString080();
            }
        }

        public static string sidepanelTtipTtlChkFontFamily {
            get {
                return ResourceLookup.ResourceString081();
            }
        }

        public static string sidepanelTtipTtlChkFontItalic {
            get {
                return ResourceLookup.ResourceString082();
            }
        }

        public static string sidepanelTtipTtlContents {
            get {
                return ResourceLookup.ResourceString083();
            }
        }

        public static string sidepanelTtipTtlCutThick1 {
            get {
                return ResourceLookup.ResourceString084();
            }
        }

        public static string sidepanelTtipTtlCutThick2 {
            get {
                return ResourceLookup.ResourceString085();
            }
        }

        public static string sidepanelTtipTtlCutWidth1 {
            get {
                return ResourceLookup.ResourceString086();
            }
        }

        public static string sidepanelTtipTtlCutWidth2 {
            get {
                return ResourceLookup.ResourceString087();
            }
        }

        public static string sidepanelTtipTtlDimColor {
            get {
                return ResourceLookup.ResourceString088();
            }
        }

        public static string sidepanelTtipTtlDimEndType {
            get {
                return ResourceLookup.ResourceString089();
            }
        }

        public static string sidepanelTtipTtlDimLineStyle {
            get {
                return ResourceLookup.ResourceString090();
            }
        }

        public static string sidepanelTtipTtlDimLineWidth {
            get {
                return ResourceLookup.ResourceString091();
            }
        }

        public static string sidepanelTtipTtlDimSubLineStyle {
            get {
                return ResourceLookup.ResourceString092();
            }
        }

        public static string sidepanelTtipTtlDrawStyle {
            get {
                return ResourceLookup.ResourceString093();
            }
        }

        public static string sidepanelTtipTtlDummy {
            get {
                return ResourceLookup.ResourceString094();
            }
        }

        public static string sidepanelTtipTtlFolder {
            get {
                return ResourceLookup.ResourceString095();
            }
        }

        public static string sidepanelTtipTtlFontColor {
            get {
                return ResourceLookup.ResourceString096();
            }
        }

        public static string sidepanelTtipTtlFontSize {
            get {
                return ResourceLookup.ResourceString097();
            }
        }

        public static string sidepanelTtipTtlFormCut {
            get {
                return ResourceLookup.ResourceString098();
            }
        }

        public static string sidepanelTtipTtlFormRound {
            get {
                return ResourceLookup.ResourceString099();
            }
        }

        public static string sidepanelTtipTtlMoveX {
            get {
                return ResourceLookup.ResourceString100();
            }
        }

        public static string sidepanelTtipTtlMoveY {
            get {
                return ResourceLookup.ResourceString101();
            }
        }

        public static string sidepanelTtipTtlMoveZ {
            get {
                return ResourceLookup.ResourceString102();
            }
        }

        public static string sidepanelTtipTtlOrignOperation {
            get {
                return ResourceLookup.ResourceString103();
            }
        }

        public static string sidepanelTtipTtlOutAggregate {
            get {
                return ResourceLookup.ResourceString104();
            }
        }

        public static string sidepanelTtipTtlPicFileName {
            get {
                return ResourceLookup.ResourceString105();
            }
        }

        public static string sidepanelTtipTtlRotReset {
            get {
                return ResourceLookup.ResourceString106();
            }
        }

        public static string sidepanelTtipTtlRotX {
            get {
                return ResourceLookup.ResourceString107();
            }
        }

        public static string sidepanelTtipTtlRotY {
            get {
                return ResourceLookup.ResourceString108();
            }
        }

        public static string sidepanelTtipTtlRotZ {
            get {
                return ResourceLookup.ResourceString109();
            }
        }

        public static string sidepanelTtipTtlRoundC1 {
            get {
                return ResourceLookup.ResourceString110();
            }
        }

        public static string sidepanelTtipTtlRoundC2 {
            get {
                return ResourceLookup.ResourceString111();
            }
        }

        public static string sidepanelTtipTtlRoundC3 {
            get {
                return ResourceLookup.ResourceString112();
            }
        }

        public static string sidepanelTtipTtlRoundC4 {
            get {
                return ResourceLookup.ResourceString113();
            }
        }

        public static string sidepanelTtipTtlScrewChkLineDisp {
            get {
                return ResourceLookup.ResourceString114();
            }
        }

        public static string sidepanelTtipTtlScrewDepth {
            get {
                return ResourceLookup.ResourceString115();
            }
        }

        public static string sidepanelTtipTtlScrewLayout {
            get {
                return ResourceLookup.ResourceString116();
            }
        }

        public static string sidepanelTtipTtlScrewLength {
            get {
                return ResourceLookup.ResourceString117();
            }
        }

        public static string sidepanelTtipTtlScrewLineColor {
            get {
                return ResourceLookup.ResourceString118();
            }
        }

        public static string sidepanelTtipTtlScrewLineStyle {
            get {
                return ResourceLookup.ResourceString119();
            }
        }

        public static string sidepanelTtipTtlScrewLineWidth {
            get {
                return ResourceLookup.ResourceString120();
            }
        }

        public static string sidepanelTtipTtlScrewSubLineStyle {
            get {
                return ResourceLookup.ResourceString121();
            }
        }

        public static string sidepanelTtipTtlSizeLength1 {
            get {
                return ResourceLookup.ResourceString122();
            }
        }

        public static string sidepanelTtipTtlSizeLength2 {
            get {
                return ResourceLookup.ResourceString123();
            }
        }

        public static string sidepanelTtipTtlSizeWidth1 {
            get {
                return ResourceLookup.ResourceString124();
            }
        }

        public static string sidepanelTtipTtlSizeWidth2 {
            get {
                return ResourceLookup.ResourceString125();
            }
        }

        public static string sidepanelTtipTxtChkAspectRatio {
            get {
                return ResourceLookup.ResourceString126();
            }
        }

        public static string sidepanelTtipTxtChkDispEdge {
            get {
                return ResourceLookup.ResourceString127();
            }
        }

        public static string sidepanelTtipTxtChkFontBold {
            get {
                return ResourceLookup.ResourceString128();
            }
        }

        public static string sidepanelTtipTxtChkFontFamily {
            get {
                return ResourceLookup.ResourceString129();
            }
        }

        public static string sidepanelTtipTxtChkFontItalic {
            get {
                return ResourceLookup.ResourceString130();
            }
        }

        public static string sidepanelTtipTxtContents {
            get {
                return ResourceLookup.ResourceString131();
            }
        }

        public static string sidepanelTtipTxtCutThick1 {
            get {
                return ResourceLookup.ResourceString132();
            }
        }

        public static string sidepanelTtipTxtCutThick2 {
            get {
                return ResourceLookup.ResourceString133();
            }
        }

        public static string sidepanelTtipTxtCutWidth1 {
            get {
                return ResourceLookup.ResourceString134();
            }
        }

        public static string sidepanelTtipTxtCutWidth2 {
            get {
                return ResourceLookup.ResourceString135();
            }
        }

        public static string sidepanelTtipTxtDimColor {
            get {
                return ResourceLookup.ResourceString136();
            }
        }

        public static string sidepanelTtipTxtDimEndType {
            get {
                return ResourceLookup.ResourceString137();
            }
        }

        public static string sidepanelTtipTxtDimLineStyle {
            get {
                return ResourceLookup.ResourceString138();
            }
        }

        public static string sidepanelTtipTxtDimLineWidth {
            get {
                return ResourceLookup.ResourceString139();
            }
        }

        public static string sidepanelTtipTxtDimSubLineStyle {
            get {
                return ResourceLookup.ResourceString140();
            }
        }

        public static string sidepanelTtipTxtDrawStyle {
            get {
                return ResourceLookup.ResourceString141();
            }
        }

        public static string sidepanelTtipTxtDummy {
            get {
                return ResourceLookup.ResourceString142();
            }
        }

        public static string sidepanelTtipTxtFolder {
            get {
                return ResourceLookup.ResourceString143();
            }
        }

        public static string sidepanelTtipTxtFontColor {
            get {
                return ResourceLookup.ResourceString144();
            }
        }

        public static string sidepanelTtipTxtFontSize {
            get {
                return ResourceLookup.ResourceString145();
            }
        }

        public static string sidepanelTtipTxtFormCut {
            get {
                return ResourceLookup.ResourceString146();
            }
        }

        public static string sidepanelTtipTxtFormRound {
            get {
                return ResourceLookup.ResourceString147();
            }
        }

        public static string sidepanelTtipTxtMoveX {
            get {
                return ResourceLookup.ResourceString148();
            }
        }

        public static string sidepanelTtipTxtMoveY {
            get {
                return ResourceLookup.ResourceString149();
            }
        }

        public static string sidepanelTtipTxtMoveZ {
            get {
                return ResourceLookup.ResourceString150();
            }
        }

        public static string sidepanelTtipTxtOrignOperation {
            get {
                return ResourceLookup.ResourceString151();
            }
        }

        public static string sidepanelTtipTxtOutAggregate {
            get {
                return ResourceLookup.ResourceString152();
            }
        }

        public static string sidepanelTtipTxtPicFileName {
            get {
                return ResourceLookup.ResourceString153();
            }
        }

        public static string sidepanelTtipTxtRotReset {
            get {
                return ResourceLookup.ResourceString154();
            }
        }

        public static string sidepanelTtipTxtRotX {
            get {
                return ResourceLookup.ResourceString155();
            }
        }

        public static string sidepanelTtipTxtRotY {
            get {
                return ResourceLookup.ResourceString156();
            }
        }

        public static string sidepanelTtipTxtRotZ {
            get {
                return ResourceLookup.ResourceString157();
            }
        }

        public static string sidepanelTtipTxtRoundC1 {
            get {
                return ResourceLookup.ResourceString158();
            }
        }

        public static string sidepanelTtipTxtRoundC2 {
            get {
                return ResourceLookup.ResourceString159();
            }
        }

        public static string sidepanelTtipTxtRoundC3 {
            get {
                return ResourceLookup.ResourceString160();
            }
        }

        public static string sidepanelTtipTxtRoundC4 {
            get {
                return ResourceLookup.ResourceString161();
            }
        }

        public static string sidepanelTtipTxtScrewChkLineDisp {
            get {
                return ResourceLookup.ResourceString162();
            }
        }

        public static string sidepanelTtipTxtScrewDepth {
            get {
                return ResourceLookup.ResourceString163();
            }
        }

        public static string sidepanelTtipTxtScrewLayout {
            get {
                return ResourceLookup.ResourceString164();
            }
        }

        public static string sidepanelTtipTxtScrewLength {
            get {
                return ResourceLookup.ResourceString165();
            }
        }

        public static string sidepanelTtipTxtScrewLineColor {
            get {
                return ResourceLookup.ResourceString166();
            }
        }

        public static string sidepanelTtipTxtScrewLineStyle {
            get {
                return ResourceLookup.ResourceString167();
            }
        }

        public static string sidepanelTtipTxtScrewLineWidth {
            get {
                return ResourceLookup.ResourceString168();
            }
        }

        public static string sidepanelTtipTxtScrewSubLineStyle {
            get {
                return ResourceLookup.ResourceString169();
            }
        }

        public static string sidepanelTtipTxtSizeLength1 {
            get {
                return ResourceLookup.ResourceString170();
            }
        }

        public static string sidepanelTtipTxtSizeLength2 {
            get {
                return ResourceLookup.ResourceString171();
            }
        }

        public static string sidepanelTtipTxtSizeWidth1 {
            get {
                return ResourceLookup.ResourceString172();
            }
        }

        public static string sidepanelTtipTxtSizeWidth2 {
            get {
                return ResourceLookup.ResourceString173();
            }
        }

        public static string splashlabelMessage {
            get {
                return ResourceLookup.ResourceString174();
            }
        }

        public static string statubarTxtPersLow {
            get {
                return ResourceLookup.ResourceString175();
            }
        }

        public static string statubarTxtPersMedium {
            get {
                return ResourceLookup.ResourceString176();
            }
        }

        public static string statubarTxtPersStrength {
            get {
                return ResourceLookup.ResourceString177();
            }
        }

        public static string statubarTxtViewModeFig {
            get {
                return ResourceLookup.ResourceString178();
            }
        }

        public static string statubarTxtViewModeRealFig {
            get {
                return ResourceLookup.ResourceString179();
            }
        }

        public static string statubarTxtViewModeWalkthrough {
            get {
                return ResourceLookup.ResourceString180();
            }
        }

        public static string statusbarTextArea2 {
            get {
                return ResourceLookup.ResourceString181();
            }
        }

        public static string statusbarTtipTtlAutoSnapSW {
            get {
                return ResourceLookup.ResourceString182();
            }
        }

        public static string statusbarTtipTtlBalloonSW {
            get {
                return ResourceLookup.ResourceString183();
            }
        }

        public static string statusbarTtipTtlCameraSW {
            get {
                return ResourceLookup.ResourceString184();
            }
        }

        public static string statusbarTtipTtlRadioBtnFig {
            get {
                return ResourceLookup.ResourceString185();
            }
        }

        public static string statusbarTtipTtlRadioBtnReal {
            get {
                return ResourceLookup.ResourceString186();
            }
        }

        public static string statusbarTtipTtlRadioBtnWT {
            get {
                return ResourceLookup.ResourceString187();
            }
        }

        public static string statusbarTtipTtlSoundSW {
            get {
                return ResourceLookup.ResourceString188();
            }
        }

        public static string statusbarTtipTxtAutoSnapSW {
            get {
                return ResourceLookup.ResourceString189();
            }
        }

        public static string statusbarTtipTxtBalloonSW {
            get {
                return ResourceLookup.ResourceString190();
            }
        }

        public static string statusbarTtipTxtCameraSW {
            get {
                return ResourceLookup.ResourceString191();
            }
        }

        public static string statusbarTtipTxtRadioBtnFig {
            get {
                return ResourceLookup.ResourceString192();
            }
        }

        public static string statusbarTtipTxtRadioBtnReal {
            get {
                return ResourceLookup.ResourceString193();
            }
        }

        public static string statusbarTtipTxtRadioBtnWT {
            get {
                return ResourceLookup.ResourceString194();
            }
        }

        public static string statusbarTtipTxtSoundSW {
            get {
                return ResourceLookup.ResourceString195();
            }
        }

        public static string STD_BasswoodPlywood {
            get {
                return ResourceLookup.ResourceString196();
            }
        }

        public static string STD_LaminatedPaulownia13mm {
            get {
                return ResourceLookup.ResourceString197();
            }
        }

        public static string STD_LaminatedPine13mm {
            get {
                return ResourceLookup.ResourceString198();
            }
        }

        public static string STD_LaminatedPine15mm {
            get {
                return ResourceLookup.ResourceString199();
            }
        }

        public static string STD_LaminatedPine18mm {
            get {
                return ResourceLookup.ResourceString200();
            }
        }

        public static string STD_LaminatedPine25mm {
            get {
                return ResourceLookup.ResourceString201();
            }
        }

        public static string STD_LauanVeneer {
            get {
                return ResourceLookup.ResourceString202();
            }
        }

        public static string STD_OSBPlywood {
            get {
                return ResourceLookup.ResourceString203();
            }
        }

        public static string STD_PineRoundBoard {
            get {
                return ResourceLookup.ResourceString204();
            }
        }

        public static string STD_RoundBoard {
            get {
                return ResourceLookup.ResourceString205();
            }
        }

        public static string STD_SizePreset6feet {
            get {
                return ResourceLookup.ResourceString206();
            }
        }

        public static string STD_SizePreset8feet {
            get {
                return ResourceLookup.ResourceString207();
            }
        }

        public static string STD_SoftwoodPlywood {
            get {
                return ResourceLookup.ResourceString208();
            }
        }

        public static string STD_SPF1x1 {
            get {
                return ResourceLookup.ResourceString209();
            }
        }

        public static string STD_SPF1x10 {
            get {
                return ResourceLookup.ResourceString210();
            }
        }

        public static string STD_SPF1x12 {
            get {
                return ResourceLookup.ResourceString211();
            }
        }

        public static string STD_SPF1x2 {
            get {
                return ResourceLookup.ResourceString212();
            }
        }

        public static string STD_SPF1x4 {
            get {
                return ResourceLookup.ResourceString213();
            }
        }

        public static string STD_SPF1x6 {
            get {
                return ResourceLookup.ResourceString214();
            }
        }

        public static string STD_SPF1x8 {
            get {
                return ResourceLookup.ResourceString215();
            }
        }

        public static string STD_SPF2x10 {
            get {
                return ResourceLookup.ResourceString216();
            }
        }

        public static string STD_SPF2x12 {
            get {
                return ResourceLookup.ResourceString217();
            }
        }

        public static string STD_SPF2x2 {
            get {
                return ResourceLookup.ResourceString218();
            }
        }

        public static string STD_SPF2x3 {
            get {
                return ResourceLookup.ResourceString219();
            }
        }

        public static string STD_SPF2x4 {
            get {
                return ResourceLookup.ResourceString220();
            }
        }

        public static string STD_SPF2x6 {
            get {
                return ResourceLookup.ResourceString221();
            }
        }

        public static string STD_SPF2x8 {
            get {
                return ResourceLookup.ResourceString222();
            }
        }

        public static string STD_SPF4x4 {
            get {
                return ResourceLookup.ResourceString223();
            }
        }

        public static string STD_SPF6x6 {
            get {
                return ResourceLookup.ResourceString224();
            }
        }

        public static string STD_TropicalWoodCylinder {
            get {
                return ResourceLookup.ResourceString225();
            }
        }

        public static string STD_WhiteAshCylinder {
            get {
                return ResourceLookup.ResourceString226();
            }
        }

        public static string StumpMenuClosehint {
            get {
                return ResourceLookup.ResourceString227();
            }
        }

        public static string StumpMenuCopyhint {
            get {
                return ResourceLookup.ResourceString228();
            }
        }

        public static string StumpMenuCornerRoundhint {
            get {
                return ResourceLookup.ResourceString229();
            }
        }

        public static string StumpMenuDeletehint {
            get {
                return ResourceLookup.ResourceString230();
            }
        }

        public static string StumpMenuDiagProchint {
            get {
                return ResourceLookup.ResourceString231();
            }
        }

        public static string StumpMenuDropClosehint {
            get {
                return ResourceLookup.ResourceString232();
            }
        }

        public static string StumpMenuDropDropToFloorhint {
            get {
                return ResourceLookup.ResourceString233();
            }
        }

        public static string StumpMenuDropItemClose {
            get {
                return ResourceLookup.ResourceString234();
            }
        }

        public static string StumpMenuDropItemDropToFloor {
            get {
                return ResourceLookup.ResourceString235();
            }
        }

        public static string StumpMenuDropItemPutAllToFloor {
            get {
                return ResourceLookup.ResourceString236();
            }
        }

        public static string StumpMenuDropItemPutToFloor {
            get {
                return ResourceLookup.ResourceString237();
            }
        }

        public static string StumpMenuDropPutAllToFloorhint {
            get {
                return ResourceLookup.ResourceString238();
            }
        }

        public static string StumpMenuDropPutToFloorhint {
            get {
                return ResourceLookup.ResourceString239();
            }
        }

        public static string StumpMenuHideTemphint {
            get {
                return ResourceLookup.ResourceString240();
            }
        }

        public static string StumpMenuItemClose {
            get {
                return ResourceLookup.ResourceString241();
            }
        }

        public static string StumpMenuItemCopy {
            get {
                return ResourceLookup.ResourceString242();
            }
        }

        public static string StumpMenuItemCornerRound {
            get {
                return ResourceLookup.ResourceString243();
            }
        }

        public static string StumpMenuItemDelete {
            get {
                return ResourceLookup.ResourceString244();
            }
        }

        public static string StumpMenuItemDiagProc {
            get {
                return ResourceLookup.ResourceString245();
            }
        }

        public static string StumpMenuItemHideTemp {
            get {
                return ResourceLookup.ResourceString246();
            }
        }

        public static string StumpMenuItemMove {
            get {
                return ResourceLookup.ResourceString247();
            }
        }

        public static string StumpMenuItemSizeChange {
            get {
                return ResourceLookup.ResourceString248();
            }
        }

        public static string StumpMenuMovehint {
            get {
                return ResourceLookup.ResourceString249();
            }
        }

        public static string StumpMenuOperationhint {
            get {
                return ResourceLookup.ResourceString250();
            }
        }

        public static string StumpMenuRotationhint {
            get {
                return ResourceLookup.ResourceString251();
            }
        }

        public static string StumpMenuSizeChangehint {
            get {
                return ResourceLookup.ResourceString252();
            }
        }

        public static string TileInterior100 {
            get {
                return ResourceLookup.ResourceString253();
            }
        }

        public static string TileInterior50 {
            get {
                return ResourceLookup.ResourceString254();
            }
        }

        public static string TrailVersionAddMessage {
            get {
                return ResourceLookup.ResourceString255();
            }
        }

        public static string TraiWndbuttonGoSite {
            get {
                return ResourceLookup.ResourceString256();
            }
        }

        public static string TraiWndbuttonRegist {
            get {
                return ResourceLookup.ResourceString257();
            }
        }

        public static string TraiWndbuttonTrial {
            get {
                return ResourceLookup.ResourceString258();
            }
        }

        public static string TraiWndlabelRemainTrial {
            get {
                return ResourceLookup.ResourceString259();
            }
        }

        public static string TrialWndbuttonGoSite {
            get {
                return ResourceLookup.ResourceString260();
            }
        }

        public static string TrialWndbuttonRegist {
            get {
                return ResourceLookup.ResourceString261();
            }
        }

        public static string TrialWndbuttonTrial {
            get {
                return ResourceLookup.ResourceString262();
            }
        }

        public static string TrialWndtxtRemainTime {
            get {
                return ResourceLookup.ResourceString263();
            }
        }

        public static string TutorialBtnNext {
            get {
                return ResourceLookup.ResourceString264();
            }
        }

        public static string TutorialBtnPrev {
            get {
                return ResourceLookup.ResourceString265();
            }
        }

        public static string TutorialChap01 {
            get {
                return ResourceLookup.ResourceString266();
            }
        }

        public static string TutorialChap02 {
            get {
                return ResourceLookup.ResourceString267();
            }
        }

        public static string TutorialChap03 {
            get {
                return ResourceLookup.ResourceString268();
            }
        }

        public static string TutorialChap03_01 {
            get {
                return ResourceLookup.ResourceString269();
            }
        }

        public static string TutorialChap03_02 {
            get {
                return ResourceLookup.ResourceString270();
            }
        }

        public static string TutorialChap03_03 {
            get {
                return ResourceLookup.ResourceString271();
            }
        }

        public static string TutorialChap03_04 {
            get {
                return ResourceLookup.ResourceString272();
            }
        }

        public static string TutorialChap03_05 {
            get {
                return ResourceLookup.ResourceString273();
            }
        }

        public static string TutorialChap03_06 {
            get {
                return ResourceLookup.ResourceString274();
            }
        }

        public static string TutorialChap04 {
            get {
                return ResourceLookup.ResourceString275();
            }
        }

        public static string TutorialChap04_01 {
            get {
                return ResourceLookup.ResourceString276();
            }
        }

        public static string TutorialChap04_02 {
            get {
                return ResourceLookup.ResourceString277();
            }
        }

        public static string TutorialChap04_03 {
            get {
                return ResourceLookup.ResourceString278();
            }
        }

        public static string TutorialChap04_04 {
            get {
                return ResourceLookup.ResourceString279();
            }
        }

        public static string TutorialChap04_05 {
            get {
                return ResourceLookup.ResourceString280();
            }
        }

        public static string TutorialChap05 {
            get {
                return ResourceLookup.ResourceString281();
            }
        }

        public static string TutorialChap05_01 {
            get {
                return ResourceLookup.ResourceString282();
            }
        }

        public static string TutorialChap05_02 {
            get {
                return ResourceLookup.ResourceString283();
            }
        }

        public static string TutorialChap05_03 {
            get {
                return ResourceLookup.ResourceString284();
            }
        }

        public static string TutorialChap05_04 {
            get {
                return ResourceLookup.ResourceString285();
            }
        }

        public static string tutorialTitle {
            get {
                return ResourceLookup.ResourceString286();
            }
        }

        public static string txtInfoDetails {
            get {
                return ResourceLookup.ResourceString287();
            }
        }

        public static string txtKeikaInfo {
            get {
                return ResourceLookup.ResourceString288();
            }
        }

        public static string txtKinouSeigen1 {
            get {
                return ResourceLookup.ResourceString289();
            }
        }

        public static string txtKinouSeigen2 {
            get {
                return ResourceLookup.ResourceString290();
            }
        }

        public static string txtKinouSeigen3 {
            get {
                return ResourceLookup.ResourceString291();
            }
        }

        public static string txtKinouSeigen４ {
            get {
                return ResourceLookup.ResourceString292();
            }
        }

        public static string txtSeigenKaiJo {
            get {
                return ResourceLookup.ResourceString293();
            }
        }

        public static string txtThanks {
            get {
                return ResourceLookup.ResourceString294();
            }
        }

        public static string UpdatebtnClose {
            get {
                return ResourceLookup.ResourceString295();
            }
        }

        public static string UpdatebtnClose_OK {
            get {
                return ResourceLookup.ResourceString296();
            }
        }

        public static string UpdatebtnClose_OK_ToolTip {
            get {
                return ResourceLookup.ResourceString297();
            }
        }

        public static string UpdatebtnDownload {
            get {
                return ResourceLookup.ResourceString298();
            }
        }

        public static string UpdatechkNotNotify {
            get {
                return ResourceLookup.ResourceString299();
            }
        }

        public static string UpdateTBNewVersion {
            get {
                return ResourceLookup.ResourceString300();
            }
        }

        public static string UpdateTBNewVersionInfoTop {
            get {
                return ResourceLookup.ResourceString301();
            }
        }

        public static string WhatisNewNotNotify {
            get {
                return ResourceLookup.ResourceString302();
            }
        }
    
        internal partial class ResourceLookup {
            
            public ResourceLookup() {
            }
            
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            internal static global::System.Resources.ResourceManager GetResourceManager() {
                if ((resourceManagerCache == null)) {
                    resourceManagerCache = new global::System.Resources.ResourceManager((string)Manipulation.EmbeddedStrings.gjj(), typeof(Resources).Assembly);
                }
                return resourceManagerCache;
            }
            
            /// <summary>
            ///   Returns the culture used for resource lookups through this class.
            /// </summary>
            internal static global::System.Globalization.CultureInfo GetCulture() {
                return cultureOverride;
            }
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            internal static void SetCulture(global::System.Globalization.CultureInfo culture) {
                cultureOverride = culture;
            }
            
            internal static string GetLocalizedString01() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gji(), cultureOverride);
            }
            
            internal static string GetLocalizedString02() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjh(), cultureOverride);
            }
            
            internal static string GetLocalizedString03() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjg(), cultureOverride);
            }
            
            internal static string GetLocalizedString04() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjf(), cultureOverride);
            }
            
            internal static string GetLocalizedString05() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gje(), cultureOverride);
            }
            
            internal static string GetLocalizedString06() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjd(), cultureOverride);
            }
            
            internal static string GetLocalizedString07() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjc(), cultureOverride);
            }
            
            internal static string GetLocalizedString08() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gjb(), cultureOverride);
            }
            
            internal static string GetLocalizedString09() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gja(), cultureOverride);
            }
            
            internal static string GetLocalizedString10() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.giz(), cultureOverride);
            }
            
            internal static string GetLocalizedString11() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.giy(), cultureOverride);
            }
            
            internal static string GetLocalizedString12() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.gix(), cultureOverride);
            }
            
            internal static string GetLocalizedString13() {
                return ResourceManager.GetString((string)Manipulation.EmbeddedStrings.giw(), cultureOverride);
            }
        }
    }
}
