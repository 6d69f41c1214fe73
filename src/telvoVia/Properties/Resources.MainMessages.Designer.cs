namespace telvoVia.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスや、文字列、オブジェクトなどを検索するための、
    ///   リソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスのメンバーを変更or追加したい場合は .ResX ファイルを編集して再実行するか、
    // または VS.NET に対して生成をやり直してください。
    public partial class Resources {
        public static string mainmenuSetGrpGridInfoLblSub
        {
            get
            {
                return Ξ.GetResourceString0093();
            }
        }
        
        public static string mainmenuSliderTtipTtlGridColor
        {
            get
            {
                return Ξ.GetResourceString0103();
            }
        }
        
        public static string mainmenuSliderTtipTtlSepaColor
        {
            get
            {
                return Ξ.GetResourceString0113();
            }
        }
        
        public static string mainmenuSliderTtipTxtGridColor
        {
            get
            {
                return Ξ.GetResourceString0123();
            }
        }
        
        public static string mainmenuSliderTtipTxtSepaColor
        {
            get
            {
                return Ξ.GetResourceString0133();
            }
        }
        
        public static string mainmenuspBtnObjClr
        {
            get
            {
                return Ξ.GetResourceString0143();
            }
        }
        
        public static string mainmenuspBtnObjPut
        {
            get
            {
                return Ξ.GetResourceString0153();
            }
        }
        
        public static string mainmenuTBPuttoFloor
        {
            get
            {
                return Ξ.GetResourceString0163();
            }
        }
        
        public static string mainmenuTBStdClr
        {
            get
            {
                return Ξ.GetResourceString0173();
            }
        }
        
        public static string mainmenuTBThemaClr
        {
            get
            {
                return Ξ.GetResourceString0183();
            }
        }
        
        public static string mainmenuTextboxTtipTtlDist
        {
            get
            {
                return Ξ.GetResourceString0193();
            }
        }
        
        public static string mainmenuTextboxTtipTtlTick
        {
            get
            {
                return Ξ.GetResourceString0203();
            }
        }
        
        public static string mainmenuTextboxTtipTtlWeight
        {
            get
            {
                return Ξ.GetResourceString0213();
            }
        }
        
        public static string mainmenuTextboxTtipTtlWidth
        {
            get
            {
                return Ξ.GetResourceString0223();
            }
        }
        
        public static string mainmenuTextboxTtipTtlYang
        {
            get
            {
                return Ξ.GetResourceString0233();
            }
        }
        
        public static string mainmenuTextboxTtipTxtDist
        {
            get
            {
                return Ξ.GetResourceString0243();
            }
        }
        
        public static string mainmenuTextboxTtipTxtTick
        {
            get
            {
                return Ξ.GetResourceString0253();
            }
        }
        
        public static string mainmenuTextboxTtipTxtWeight
        {
            get
            {
                return Ξ.GetResourceString0263();
            }
        }
        
        public static string mainmenuTextboxTtipTxtWidth
        {
            get
            {
                return Ξ.GetResourceString0273();
            }
        }
        
        public static string mainmenuTextboxTtipTxtYang
        {
            get
            {
                return Ξ.GetResourceString0283();
            }
        }
        
        public static string mainmenuTIDisp
        {
            get
            {
                return Ξ.GetResourceString0293();
            }
        }
        
        public static string mainmenuTIHome
        {
            get
            {
                return Ξ.GetResourceString0303();
            }
        }
        
        public static string mainmenuTILout
        {
            get
            {
                return Ξ.GetResourceString0313();
            }
        }
        
        public static string mainmenuTIMat
        {
            get
            {
                return Ξ.GetResourceString0323();
            }
        }
        
        public static string mainmenuTIMatHistory
        {
            get
            {
                return Ξ.GetResourceString0333();
            }
        }
        
        public static string mainmenuTISetAddObj
        {
            get
            {
                return Ξ.GetResourceString0343();
            }
        }
        
        public static string mainmenuTISetLayout
        {
            get
            {
                return Ξ.GetResourceString0353();
            }
        }
        
        public static string mainmenuTISettings
        {
            get
            {
                return Ξ.GetResourceString0363();
            }
        }
        
        public static string mainmenuTITools
        {
            get
            {
                return Ξ.GetResourceString0373();
            }
        }
        
        public static string mainMenuTIWoodConv
        {
            get
            {
                return Ξ.GetResourceString0383();
            }
        }
        
        public static string mainmenuTtipDisableAddObj
        {
            get
            {
                return Ξ.GetResourceString0393();
            }
        }
        
        public static string mainmenuTtipDisableColor
        {
            get
            {
                return Ξ.GetResourceString0403();
            }
        }
        
        public static string mainmenuTtipDisableCut
        {
            get
            {
                return Ξ.GetResourceString0413();
            }
        }
        
        public static string mainmenuTtipDisableLicense
        {
            get
            {
                return Ξ.GetResourceString0423();
            }
        }
        
        public static string mainmenuTtipDisableLicense2
        {
            get
            {
                return Ξ.GetResourceString0433();
            }
        }
        
        public static string mainmenuTtipDisableOnlyOne
        {
            get
            {
                return Ξ.GetResourceString0443();
            }
        }
        
        public static string mainmenuTtipDisableRedo
        {
            get
            {
                return Ξ.GetResourceString0453();
            }
        }
        
        public static string mainmenuTtipDisableRound
        {
            get
            {
                return Ξ.GetResourceString0463();
            }
        }
        
        public static string mainmenuTtipDisableSameSelect
        {
            get
            {
                return Ξ.GetResourceString0473();
            }
        }
        
        public static string mainmenuTtipDisableShowAll
        {
            get
            {
                return Ξ.GetResourceString0483();
            }
        }
        
        public static string mainmenuTtipDisableSize
        {
            get
            {
                return Ξ.GetResourceString0493();
            }
        }
        
        public static string mainmenuTtipDisableTwoOrMore
        {
            get
            {
                return Ξ.GetResourceString0503();
            }
        }
        
        public static string mainmenuTtipDisableUndo
        {
            get
            {
                return Ξ.GetResourceString0513();
            }
        }
        
        public static string mainmenuTtipDisableUnGrp
        {
            get
            {
                return Ξ.GetResourceString0523();
            }
        }
        
        public static string mainmenuTtipDisableViewRot
        {
            get
            {
                return Ξ.GetResourceString0533();
            }
        }
        
        public static string mainmenuTtipTtlAddObj
        {
            get
            {
                return Ξ.GetResourceString0543();
            }
        }
        
        public static string mainmenuTtipTtlAggregate
        {
            get
            {
                return Ξ.GetResourceString0553();
            }
        }
        
        public static string mainmenuTtipTtlAlignLength
        {
            get
            {
                return Ξ.GetResourceString0563();
            }
        }
        
        public static string mainmenuTtipTtlAxisLocal
        {
            get
            {
                return Ξ.GetResourceString0573();
            }
        }
        
        public static string mainmenuTtipTtlAxisWorld
        {
            get
            {
                return Ξ.GetResourceString0583();
            }
        }
        
        public static string mainmenuTtipTtlCalculator
        {
            get
            {
                return Ξ.GetResourceString0593();
            }
        }
        
        public static string mainmenuTtipTtlCapture
        {
            get
            {
                return Ξ.GetResourceString0603();
            }
        }
        
        public static string mainmenuTtipTtlChkOverlp
        {
            get
            {
                return Ξ.GetResourceString0613();
            }
        }
        
        public static string mainmenuTtipTtlCopy
        {
            get
            {
                return Ξ.GetResourceString0623();
            }
        }
        
        public static string mainmenuTtipTtlCopyPlanFig
        {
            get
            {
                return Ξ.GetResourceString0633();
            }
        }
        
        public static string mainmenuTtipTtlCut
        {
            get
            {
                return Ξ.GetResourceString0643();
            }
        }
        
        public static string mainmenuTtipTtlDelete
        {
            get
            {
                return Ξ.GetResourceString0653();
            }
        }
        
        public static string mainmenuTtipTtlFixRot
        {
            get
            {
                return Ξ.GetResourceString0663();
            }
        }
        
        public static string mainmenuTtipTtlFreeRot
        {
            get
            {
                return Ξ.GetResourceString0673();
            }
        }
        
        public static string mainmenuTtipTtlGrp
        {
            get
            {
                return Ξ.GetResourceString0683();
            }
        }
        
        public static string mainmenuTtipTtlHelp
        {
            get
            {
                return Ξ.GetResourceString0693();
            }
        }
        
        public static string mainmenuTtipTtlHide
        {
            get
            {
                return Ξ.GetResourceString0703();
            }
        }
        
        public static string mainmenuTtipTtlMove
        {
            get
            {
                return Ξ.GetResourceString0713();
            }
        }
        
        public static string mainmenuTtipTtlObjCmnt
        {
            get
            {
                return Ξ.GetResourceString0723();
            }
        }
        
        public static string mainmenuTtipTtlObjDim
        {
            get
            {
                return Ξ.GetResourceString0733();
            }
        }
        
        public static string mainmenuTtipTtlObjPicture
        {
            get
            {
                return Ξ.GetResourceString0743();
            }
        }
        
        public static string mainmenuTtipTtlObjProt
        {
            get
            {
                return Ξ.GetResourceString0753();
            }
        }
        
        public static string mainmenuTtipTtlObjScrw
        {
            get
            {
                return Ξ.GetResourceString0763();
            }
        }
        
        public static string mainmenuTtipTtlPutDrop
        {
            get
            {
                return Ξ.GetResourceString0773();
            }
        }
        
        public static string mainmenuTtipTtlPutFloor
        {
            get
            {
                return Ξ.GetResourceString0783();
            }
        }
        
        public static string mainmenuTtipTtlPutFloorAll
        {
            get
            {
                return Ξ.GetResourceString0793();
            }
        }
        
        public static string mainmenuTtipTtlQuickStart
        {
            get
            {
                return Ξ.GetResourceString0803();
            }
        }
        
        public static string mainmenuTtipTtlRedo
        {
            get
            {
                return Ξ.GetResourceString0813();
            }
        }
        
        public static string mainmenuTtipTtlRound
        {
            get
            {
                return Ξ.GetResourceString0823();
            }
        }
        
        public static string mainmenuTtipTtlSave
        {
            get
            {
                return Ξ.GetResourceString0833();
            }
        }
        
        public static string mainmenuTtipTtlSaveAs
        {
            get
            {
                return Ξ.GetResourceString0843();
            }
        }
        
        public static string mainmenuTtipTtlSetClr
        {
            get
            {
                return Ξ.GetResourceString0853();
            }
        }
        
        public static string mainmenuTtipTtlShowAll
        {
            get
            {
                return Ξ.GetResourceString0863();
            }
        }
        
        public static string mainmenuTtipTtlSite
        {
            get
            {
                return Ξ.GetResourceString0873();
            }
        }
        
        public static string mainmenuTtipTtlSize
        {
            get
            {
                return Ξ.GetResourceString0883();
            }
        }
        
        public static string mainmenuTtipTtlspBtnObjPut
        {
            get
            {
                return Ξ.GetResourceString0893();
            }
        }
        
        public static string mainmenuTtipTtlUndo
        {
            get
            {
                return Ξ.GetResourceString0903();
            }
        }
        
        public static string mainmenuTtipTtlUnGrp
        {
            get
            {
                return Ξ.GetResourceString0913();
            }
        }
        
        public static string mainmenuTtipTtlViewBack
        {
            get
            {
                return Ξ.GetResourceString0923();
            }
        }
        
        public static string mainmenuTtipTtlViewBtm
        {
            get
            {
                return Ξ.GetResourceString0933();
            }
        }
        
        public static string mainmenuTtipTtlViewEye
        {
            get
            {
                return Ξ.GetResourceString0943();
            }
        }
        
        public static string mainmenuTtipTtlViewFront
        {
            get
            {
                return Ξ.GetResourceString0953();
            }
        }
        
        public static string mainmenuTtipTtlViewLeft
        {
            get
            {
                return Ξ.GetResourceString0963();
            }
        }
        
        public static string mainmenuTtipTtlViewRight
        {
            get
            {
                return Ξ.GetResourceString0973();
            }
        }
        
        public static string mainmenuTtipTtlViewRotACW
        {
            get
            {
                return Ξ.GetResourceString0983();
            }
        }
        
        public static string mainmenuTtipTtlViewRotCCW
        {
            get
            {
                return Ξ.GetResourceString0993();
            }
        }
        
        public static string mainmenuTtipTtlViewTop
        {
            get
            {
                return Ξ.GetResourceString1003();
            }
        }
        
        public static string mainmenuTtipTxtAggregate
        {
            get
            {
                return Ξ.GetResourceString1013();
            }
        }
        
        public static string mainmenuTtipTxtAlignLength
        {
            get
            {
                return Ξ.GetResourceString1023();
            }
        }
        
        public static string mainmenuTtipTxtAxisLocal
        {
            get
            {
                return Ξ.GetResourceString1033();
            }
        }
        
        public static string mainmenuTtipTxtAxisWorld
        {
            get
            {
                return Ξ.GetResourceString1043();
            }
        }
        
        public static string mainmenuTtipTxtCalculator
        {
            get
            {
                return Ξ.GetResourceString1053();
            }
        }
        
        public static string mainmenuTtipTxtCapture
        {
            get
            {
                return Ξ.GetResourceString1063();
            }
        }
        
        public static string mainmenuTtipTxtChkOverlp
        {
            get
            {
                return Ξ.GetResourceString1073();
            }
        }
        
        public static string mainmenuTtipTxtCopy
        {
            get
            {
                return Ξ.GetResourceString1083();
            }
        }
        
        public static string mainmenuTtipTxtCopyPlanFig
        {
            get
            {
                return Ξ.GetResourceString1093();
            }
        }
        
        public static string mainmenuTtipTxtCut
        {
            get
            {
                return Ξ.GetResourceString1103();
            }
        }
        
        public static string mainmenuTtipTxtddObj
        {
            get
            {
                return Ξ.GetResourceString1113();
            }
        }
        
        public static string mainmenuTtipTxtDelete
        {
            get
            {
                return Ξ.GetResourceString1123();
            }
        }
        
        public static string mainmenuTtipTxtFixRot
        {
            get
            {
                return Ξ.GetResourceString1133();
            }
        }
        
        public static string mainmenuTtipTxtFreeRot
        {
            get
            {
                return Ξ.GetResourceString1143();
            }
        }
        
        public static string mainmenuTtipTxtGrp
        {
            get
            {
                return Ξ.GetResourceString1153();
            }
        }
        
        public static string mainmenuTtipTxtHelp
        {
            get
            {
                return Ξ.GetResourceString1163();
            }
        }
        
        public static string mainmenuTtipTxtHide
        {
            get
            {
                return Ξ.GetResourceString1173();
            }
        }
        
        public static string mainmenuTtipTxtMove
        {
            get
            {
                return Ξ.GetResourceString1183();
            }
        }
        
        public static string mainmenuTtipTxtObjCmnt
        {
            get
            {
                return Ξ.GetResourceString1193();
            }
        }
        
        public static string mainmenuTtipTxtObjDim
        {
            get
            {
                return Ξ.GetResourceString1203();
            }
        }
        
        public static string mainmenuTtipTxtObjPicture
        {
            get
            {
                return Ξ.GetResourceString1213();
            }
        }
        
        public static string mainmenuTtipTxtObjPictureRegist
        {
            get
            {
                return Ξ.GetResourceString1223();
            }
        }
        
        public static string mainmenuTtipTxtObjProt
        {
            get
            {
                return Ξ.GetResourceString1233();
            }
        }
        
        public static string mainmenuTtipTxtObjScrw
        {
            get
            {
                return Ξ.GetResourceString1243();
            }
        }
        
        public static string mainmenuTtipTxtPutDrop
        {
            get
            {
                return Ξ.GetResourceString1253();
            }
        }
        
        public static string mainmenuTtipTxtPutFloor
        {
            get
            {
                return Ξ.GetResourceString1263();
            }
        }
        
        public static string mainmenuTtipTxtPutFloorAll
        {
            get
            {
                return Ξ.GetResourceString1273();
            }
        }
        
        public static string mainmenuTtipTxtQuickStart
        {
            get
            {
                return Ξ.GetResourceString1283();
            }
        }
        
        public static string mainmenuTtipTxtRedo
        {
            get
            {
                return Ξ.GetResourceString1293();
            }
        }
        
        public static string mainmenuTtipTxtRound
        {
            get
            {
                return Ξ.GetResourceString1303();
            }
        }
        
        public static string mainmenuTtipTxtSave
        {
            get
            {
                return Ξ.GetResourceString1313();
            }
        }
        
        public static string mainmenuTtipTxtSaveAs
        {
            get
            {
                return Ξ.GetResourceString1323();
            }
        }
        
        public static string mainmenuTtipTxtSaveRegist
        {
            get
            {
                return Ξ.GetResourceString1333();
            }
        }
        
        public static string mainmenuTtipTxtSetClr
        {
            get
            {
                return Ξ.GetResourceString1343();
            }
        }
        
        public static string mainmenuTtipTxtShowAll
        {
            get
            {
                return Ξ.GetResourceString1353();
            }
        }
        
        public static string mainmenuTtipTxtSite
        {
            get
            {
                return Ξ.GetResourceString1363();
            }
        }
        
        public static string mainmenuTtipTxtSize
        {
            get
            {
                return Ξ.GetResourceString1373();
            }
        }
        
        public static string mainmenuTtipTxtspBtnObjPut
        {
            get
            {
                return Ξ.GetResourceString1383();
            }
        }
        
        public static string mainmenuTtipTxtUndo
        {
            get
            {
                return Ξ.GetResourceString1393();
            }
        }
        
        public static string mainmenuTtipTxtUnGrp
        {
            get
            {
                return Ξ.GetResourceString1403();
            }
        }
        
        public static string mainmenuTtipTxtViewBack
        {
            get
            {
                return Ξ.GetResourceString1413();
            }
        }
        
        public static string mainmenuTtipTxtViewBtm
        {
            get
            {
                return Ξ.GetResourceString1423();
            }
        }
        
        public static string mainmenuTtipTxtViewEye
        {
            get
            {
                return Ξ.GetResourceString1433();
            }
        }
        
        public static string mainmenuTtipTxtViewFront
        {
            get
            {
                return Ξ.GetResourceString1443();
            }
        }
        
        public static string mainmenuTtipTxtViewLeft
        {
            get
            {
                return Ξ.GetResourceString1453();
            }
        }
        
        public static string mainmenuTtipTxtViewRight
        {
            get
            {
                return Ξ.GetResourceString1463();
            }
        }
        
        public static string mainmenuTtipTxtViewRotACW
        {
            get
            {
                return Ξ.GetResourceString1473();
            }
        }
        
        public static string mainmenuTtipTxtViewRotCCW
        {
            get
            {
                return Ξ.GetResourceString1483();
            }
        }
        
        public static string mainmenuTtipTxtViewTop
        {
            get
            {
                return Ξ.GetResourceString1493();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListExchgLower
        {
            get
            {
                return Ξ.GetResourceString1503();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListExchgUpper
        {
            get
            {
                return Ξ.GetResourceString1513();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListPartsRemove
        {
            get
            {
                return Ξ.GetResourceString1523();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListPartsSeparate
        {
            get
            {
                return Ξ.GetResourceString1533();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListSizeArrange
        {
            get
            {
                return Ξ.GetResourceString1543();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListSizeChange
        {
            get
            {
                return Ξ.GetResourceString1553();
            }
        }
        
        public static string mainMenuWoodConvcontextMenuCutListSizeFit
        {
            get
            {
                return Ξ.GetResourceString1563();
            }
        }
        
        public static string mainMenuWoodConveditDrawrbtCutListBasePartsDown
        {
            get
            {
                return Ξ.GetResourceString1573();
            }
        }
        
        public static string mainMenuWoodConveditDrawrbtCutListBasePartsUp
        {
            get
            {
                return Ξ.GetResourceString1583();
            }
        }
        
        public static string mainMenuWoodConveditDrawrbtCutListFolderColor
        {
            get
            {
                return Ξ.GetResourceString1593();
            }
        }
        
        public static string mainMenuWoodConveditDrawrbtCutListNewPage
        {
            get
            {
                return Ξ.GetResourceString1603();
            }
        }
        
        public static string mainMenuWoodConveditDrawrbtCutListPartsText
        {
            get
            {
                return Ξ.GetResourceString1613();
            }
        }
        
        public static string mainMenuWoodConveditPartsrbnButtonCutListPartsReverseLRTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1623();
            }
        }
        
        public static string mainMenuWoodConveditPartsrbnButtonCutListPartsReverseTBTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1633();
            }
        }
        
        public static string mainMenuWoodConvEditPartsrbtCutListPartsReverseLR
        {
            get
            {
                return Ξ.GetResourceString1643();
            }
        }
        
        public static string mainMenuWoodConvEditPartsrbtCutListPartsReverseTB
        {
            get
            {
                return Ξ.GetResourceString1653();
            }
        }
        
        public static string mainMenuWoodConvEditPartsrbtnCutListPartsRotation
        {
            get
            {
                return Ξ.GetResourceString1663();
            }
        }
        
        public static string mainMenuWoodConvEditPartsrbtnCutListPartsRotationTtlReason
        {
            get
            {
                return Ξ.GetResourceString1673();
            }
        }
        
        public static string mainMenuWoodConvEditPartsrbtnCutListPartsRotationTtlTxt
        {
            get
            {
                return Ξ.GetResourceString1683();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListBasePartsDownTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1693();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListBasePartsDownTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1703();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListBasePartsUpTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1713();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListBasePartsUpTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1723();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListFolderColorTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1733();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListFolderColorTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1743();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListNewPageTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1753();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListNewPageTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1763();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListPartsTextTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1773();
            }
        }
        
        public static string mainMenuWoodConveditrbnButtonCutListPartsTextTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1783();
            }
        }
        
        public static string mainMenuWoodConvEditStdbuttonStandardSave
        {
            get
            {
                return Ξ.GetResourceString1793();
            }
        }
        
        public static string mainMenuWoodConvEditStdToggleButtonStandardEditMode
        {
            get
            {
                return Ξ.GetResourceString1803();
            }
        }
        
        public static string mainMenuWoodConvgrpeditDraw
        {
            get
            {
                return Ξ.GetResourceString1813();
            }
        }
        
        public static string mainMenuWoodConvgrpEditParts
        {
            get
            {
                return Ξ.GetResourceString1823();
            }
        }
        
        public static string mainMenuWoodConvgrpEditStd
        {
            get
            {
                return Ξ.GetResourceString1833();
            }
        }
        
        public static string mainMenuWoodConvgrpPrintSet
        {
            get
            {
                return Ξ.GetResourceString1843();
            }
        }
        
        public static string mainMenuWoodConvGrpRearrange
        {
            get
            {
                return Ξ.GetResourceString1853();
            }
        }
        
        public static string mainMenuWoodConvGrpSetting
        {
            get
            {
                return Ξ.GetResourceString1863();
            }
        }
        
        public static string mainMenuWoodConvprintrbnButtonCutListPrintLandscapeTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1873();
            }
        }
        
        public static string mainMenuWoodConvprintrbnButtonCutListPrintPortraitTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1883();
            }
        }
        
        public static string mainMenuWoodConvprintrbnButtonCutListPrintPreviewTtipTtl
        {
            get
            {
                return Ξ.GetResourceString1893();
            }
        }
        
        public static string mainMenuWoodConvprintrbnButtonCutListPrintPreviewTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1903();
            }
        }
        
        public static string mainMenuWoodConvprintrbnButtonCutListPrintTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1913();
            }
        }
        
        public static string mainMenuWoodConvPrintSetrbtCutListPrint
        {
            get
            {
                return Ξ.GetResourceString1923();
            }
        }
        
        public static string mainMenuWoodConvPrintSetrbtCutListPrintLandscape
        {
            get
            {
                return Ξ.GetResourceString1933();
            }
        }
        
        public static string mainMenuWoodConvPrintSetrbtCutListPrintPortrait
        {
            get
            {
                return Ξ.GetResourceString1943();
            }
        }
        
        public static string mainMenuWoodConvPrintSetrbtCutListPrintPreview
        {
            get
            {
                return Ξ.GetResourceString1953();
            }
        }
        
        public static string mainMenuWoodConvRearrangerbnButtonCutListRemakeTtipTxt
        {
            get
            {
                return Ξ.GetResourceString1963();
            }
        }
        
        public static string mainMenuWoodConvRearrangeReset
        {
            get
            {
                return Ξ.GetResourceString1973();
            }
        }
        
        public static string mainMenuWoodConvsetCutSpace
        {
            get
            {
                return Ξ.GetResourceString1983();
            }
        }
        
        public static string mainmsgconfdeletePolygon
        {
            get
            {
                return Ξ.GetResourceString1993();
            }
        }
        
        public static string mainmsgDeflactionHeightEmpty
        {
            get
            {
                return Ξ.GetResourceString2003();
            }
        }
        
        public static string mainmsgDeflactionLengthEmpty
        {
            get
            {
                return Ξ.GetResourceString2013();
            }
        }
        
        public static string mainmsgDeflactionWeightEmpty
        {
            get
            {
                return Ξ.GetResourceString2023();
            }
        }
        
        public static string mainmsgDeflactionWidthEmpty
        {
            get
            {
                return Ξ.GetResourceString2033();
            }
        }
        
        public static string mainmsgdeletePolygon
        {
            get
            {
                return Ξ.GetResourceString2043();
            }
        }
        
        public static string mainmsgdialogPrt
        {
            get
            {
                return Ξ.GetResourceString2053();
            }
        }
        
        public static string mainmsgDropAdd
        {
            get
            {
                return Ξ.GetResourceString2063();
            }
        }
        
        public static string mainmsgduplicateIntegrate
        {
            get
            {
                return Ξ.GetResourceString2073();
            }
        }
        
        public static string mainmsgEditAllSelectObjectEmpty
        {
            get
            {
                return Ξ.GetResourceString2083();
            }
        }
        
        public static string mainmsgFileBackup
        {
            get
            {
                return Ξ.GetResourceString2093();
            }
        }
        
        public static string mainmsgFileBackupRecoverFailed
        {
            get
            {
                return Ξ.GetResourceString2103();
            }
        }
        
        public static string mainmsgFileHistoryfileNotFound
        {
            get
            {
                return Ξ.GetResourceString2113();
            }
        }
        
        public static string mainmsgFileLockError
        {
            get
            {
                return Ξ.GetResourceString2123();
            }
        }
        
        public static string mainmsgFileOverwrite
        {
            get
            {
                return Ξ.GetResourceString2133();
            }
        }
        
        public static string mainmsgFileReadonly
        {
            get
            {
                return Ξ.GetResourceString2143();
            }
        }
        
        public static string mainmsgFileSaveLocationError
        {
            get
            {
                return Ξ.GetResourceString2153();
            }
        }
        
        public static string mainmsgFileSaveMyDocument
        {
            get
            {
                return Ξ.GetResourceString2163();
            }
        }
        
        public static string mainmsgFileSaveRestriction
        {
            get
            {
                return Ξ.GetResourceString2173();
            }
        }
        
        public static string mainmsgFileSTLSave
        {
            get
            {
                return Ξ.GetResourceString2183();
            }
        }
        
        public static string mainmsgFldrDelete
        {
            get
            {
                return Ξ.GetResourceString2193();
            }
        }
        
        public static string mainmsgFldrDeleteSngObj
        {
            get
            {
                return Ξ.GetResourceString2203();
            }
        }
        
        public static string mainmsgFldrEmptyState
        {
            get
            {
                return Ξ.GetResourceString2213();
            }
        }
        
        public static string mainmsgFldrGrouping
        {
            get
            {
                return Ξ.GetResourceString2223();
            }
        }
        
        public static string mainmsgFldrLockState
        {
            get
            {
                return Ξ.GetResourceString2233();
            }
        }
        
        public static string mainmsgFldrNameDuplicate
        {
            get
            {
                return Ξ.GetResourceString2243();
            }
        }
        
        public static string mainmsgFldrNameEmpty
        {
            get
            {
                return Ξ.GetResourceString2253();
            }
        }
        
        public static string mainmsggallerybadmodel
        {
            get
            {
                return Ξ.GetResourceString2263();
            }
        }
        
        public static string mainMsgHelpReplacement
        {
            get
            {
                return Ξ.GetResourceString2273();
            }
        }
        
        public static string mainmsgLanguageChange
        {
            get
            {
                return Ξ.GetResourceString2283();
            }
        }
        
        public static string mainmsgmnuNotOverlaped
        {
            get
            {
                return Ξ.GetResourceString2293();
            }
        }
        
        public static string mainmsgmnuOverLaped
        {
            get
            {
                return Ξ.GetResourceString2303();
            }
        }
        
        public static string mainmsgOpenGlVersionMismatch
        {
            get
            {
                return Ξ.GetResourceString2313();
            }
        }
        
        public static string mainMsgPrintScreenKey_Push
        {
            get
            {
                return Ξ.GetResourceString2323();
            }
        }
        
        public static string mainmsgPrintselObject
        {
            get
            {
                return Ξ.GetResourceString2333();
            }
        }
        
        public static string mainmsgPutFigCopyNoObject
        {
            get
            {
                return Ξ.GetResourceString2343();
            }
        }
        
        public static string mainmsgrbnButtonEditDelete
        {
            get
            {
                return Ξ.GetResourceString2353();
            }
        }
        
        public static string mainmsgTtlConf
        {
            get
            {
                return Ξ.GetResourceString2363();
            }
        }
        
        public static string mainmsgTtlDeflaction
        {
            get
            {
                return Ξ.GetResourceString2373();
            }
        }
        
        public static string mainmsgTtlFldrCheck
        {
            get
            {
                return Ξ.GetResourceString2383();
            }
        }
        
        public static string mainmsgTtlfldrDelete
        {
            get
            {
                return Ξ.GetResourceString2393();
            }
        }
        
        public static string mainPartsAddComboItemnewgenre
        {
            get
            {
                return Ξ.GetResourceString2403();
            }
        }
        
        public static string mainPlanFigAddFolderDummyFldr
        {
            get
            {
                return Ξ.GetResourceString2413();
            }
        }
        
        public static string mainPrinterSettingError
        {
            get
            {
                return Ξ.GetResourceString2423();
            }
        }
        
        public static string mainrbnButtonHelpPDFOpenFailedMsg
        {
            get
            {
                return Ξ.GetResourceString2433();
            }
        }
        
        public static string mainrbnButtonObjectReplace
        {
            get
            {
                return Ξ.GetResourceString2443();
            }
        }
        
        public static string mainRbtPlayAutoClick
        {
            get
            {
                return Ξ.GetResourceString2453();
            }
        }
        
        public static string mainSaveCnfBtnCancel
        {
            get
            {
                return Ξ.GetResourceString2463();
            }
        }
        
        public static string mainSaveCnfBtnNo
        {
            get
            {
                return Ξ.GetResourceString2473();
            }
        }
        
        public static string mainSaveCnfBtnYes
        {
            get
            {
                return Ξ.GetResourceString2483();
            }
        }
        
        public static string mainSaveCnfSaveCnf
        {
            get
            {
                return Ξ.GetResourceString2493();
            }
        }
        
        public static string mainSaveCnfUpdCnf
        {
            get
            {
                return Ξ.GetResourceString2503();
            }
        }
        
        public static string mainSceneFileVersionCheckMsg
        {
            get
            {
                return Ξ.GetResourceString2513();
            }
        }
        
        public static string mainSetPrnTgtlstdefDisp
        {
            get
            {
                return Ξ.GetResourceString2523();
            }
        }
        
        public static string mainSetPtymCom
        {
            get
            {
                return Ξ.GetResourceString2533();
            }
        }
        
        public static string mainSetPtymCylinder
        {
            get
            {
                return Ξ.GetResourceString2543();
            }
        }
        
        public static string mainSetPtymDim
        {
            get
            {
                return Ξ.GetResourceString2553();
            }
        }
        
        public static string mainSetPtymDiyMaterial
        {
            get
            {
                return Ξ.GetResourceString2563();
            }
        }
        
        public static string mainSetPtymLumber
        {
            get
            {
                return Ξ.GetResourceString2573();
            }
        }
        
        public static string mainSetPtymPboard
        {
            get
            {
                return Ξ.GetResourceString2583();
            }
        }
        
        public static string mainSetPtymPicture
        {
            get
            {
                return Ξ.GetResourceString2593();
            }
        }
        
        public static string mainSetPtymPlywood
        {
            get
            {
                return Ξ.GetResourceString2603();
            }
        }
        
        public static string mainSetPtymPolygon
        {
            get
            {
                return Ξ.GetResourceString2612();
            }
        }
        
        public static string mainSetPtymPro
        {
            get
            {
                return Ξ.GetResourceString2622();
            }
        }
        
        public static string mainSetPtymRBoard
        {
            get
            {
                return Ξ.GetResourceString0014();
            }
        }
        
        public static string mainSetPtymScrw
        {
            get
            {
                return Ξ.GetResourceString0024();
            }
        }
        
        public static string mainSetSysInfoRenderer
        {
            get
            {
                return Ξ.GetResourceString0034();
            }
        }
        
        public static string mainSetSysInfoShdLngVer
        {
            get
            {
                return Ξ.GetResourceString0044();
            }
        }
        
        public static string mainSetSysInfoVendor
        {
            get
            {
                return Ξ.GetResourceString0054();
            }
        }
        
        public static string mainSetSysInfoVersion
        {
            get
            {
                return Ξ.GetResourceString0064();
            }
        }
        
        public static string mainSettingFloorGridExplanation
        {
            get
            {
                return Ξ.GetResourceString0074();
            }
        }
        
        public static string mainSettingFloorGridPitchComboItemCustom
        {
            get
            {
                return Ξ.GetResourceString0084();
            }
        }
        
        public static string mainSettingFloorGridPreset
        {
            get
            {
                return Ξ.GetResourceString0094();
            }
        }
        
        public static string mainSetUserInfolicenseKey
        {
            get
            {
                return Ξ.GetResourceString0104();
            }
        }
        
        public static string mainSetUserInfomailAdd
        {
            get
            {
                return Ξ.GetResourceString0114();
            }
        }
        
        public static string mainSetUserInfoMsgRegistered
        {
            get
            {
                return Ξ.GetResourceString0124();
            }
        }
        
        public static string mainSetUserInfoUsrName
        {
            get
            {
                return Ξ.GetResourceString0134();
            }
        }
        
        public static string mainsPnlcmnchkCriteria
        {
            get
            {
                return Ξ.GetResourceString0144();
            }
        }
        
        public static string mainsPnlcmnchkDummy
        {
            get
            {
                return Ξ.GetResourceString0154();
            }
        }
        
        public static string mainsPnlcmnchkNotAgg
        {
            get
            {
                return Ξ.GetResourceString0164();
            }
        }
        
        public static string mainsPnlcmnClblDir
        {
            get
            {
                return Ξ.GetResourceString0174();
            }
        }
        
        public static string mainsPnlcmnCrbtLong
        {
            get
            {
                return Ξ.GetResourceString0184();
            }
        }
    }
}
