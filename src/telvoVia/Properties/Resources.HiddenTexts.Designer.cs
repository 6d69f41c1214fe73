#pragma warning disable 1591

namespace telvoVia.Properties {
    public partial class Resources {
        internal partial class Ξ {
            internal static string GetResourceString0013() {
                return ResourceManager.GetString("OrphanedCoords", cultureOverride);
            }

            internal static string GetResourceString0023() {
                return ResourceManager.GetString("NotPrinted", cultureOverride);
            }

            internal static string GetResourceString0033() {
                return ResourceManager.GetString("NotPrintedAndOrphaned", cultureOverride);
            }

            internal static string GetResourceString0043() {
                return ResourceManager.GetString("Printed", cultureOverride);
            }

            internal static string GetResourceString0053() {
                return ResourceManager.GetString("BuildPlateTooSmall", cultureOverride);
            }

            internal static string GetResourceString0063() {
                return ResourceManager.GetString("ListEmpty", cultureOverride);
            }

            internal static string GetResourceString0073() {
                return ResourceManager.GetString("ListTooSmall", cultureOverride);
            }

            internal static string GetResourceString0083() {
                return ResourceManager.GetString("ObjectNotSelectable", cultureOverride);
            }

            internal static string GetResourceString0093() {
                return ResourceManager.GetString("ObjectNotExisting", cultureOverride);
            }

            internal static string GetResourceString0103() {
                return ResourceManager.GetString("BulkNotAllowedError", cultureOverride);
            }

            internal static string GetResourceString0113() {
                return ResourceManager.GetString("STLFileReading", cultureOverride);
            }

            internal static string GetResourceString0123() {
                return ResourceManager.GetString("TriCountForSlicing", cultureOverride);
            }

            internal static string GetResourceString0133() {
                return ResourceManager.GetString("Nozzle03", cultureOverride);
            }

            internal static string GetResourceString0143() {
                return ResourceManager.GetString("Nozzle04", cultureOverride);
            }

            internal static string GetResourceString0153() {
                return ResourceManager.GetString("Nozzle06", cultureOverride);
            }

            internal static string GetResourceString0163() {
                return ResourceManager.GetString("Nozzle08", cultureOverride);
            }

            internal static string GetResourceString0173() {
                return ResourceManager.GetString("SortingStretchingFlaws", cultureOverride);
            }

            internal static string GetResourceString0183() {
                return ResourceManager.GetString("Sorting2D", cultureOverride);
            }

            internal static string GetResourceString0193() {
                return ResourceManager.GetString("Filling2D", cultureOverride);
            }

            internal static string GetResourceString0203() {
                return ResourceManager.GetString("Stringing2D", cultureOverride);
            }

            internal static string GetResourceString0213() {
                return ResourceManager.GetString("Checking2D", cultureOverride);
            }

            internal static string GetResourceString0223() {
                return ResourceManager.GetString("Sorting3D", cultureOverride);
            }

            internal static string GetResourceString0233() {
                return ResourceManager.GetString("Filling3D", cultureOverride);
            }

            internal static string GetResourceString0243() {
                return ResourceManager.GetString("Stringing3D", cultureOverride);
            }

            internal static string GetResourceString0253() {
                return ResourceManager.GetString("Checking3D", cultureOverride);
            }

            internal static string GetResourceString0263() {
                return ResourceManager.GetString("RunPrintSimulation3D", cultureOverride);
            }

            internal static string GetResourceString0273() {
                return ResourceManager.GetString("FindingPath", cultureOverride);
            }

            internal static string GetResourceString0283() {
                return ResourceManager.GetString("FindOutRelationsToOthers", cultureOverride);
            }

            internal static string GetResourceString0293() {
                return ResourceManager.GetString("BuildTree", cultureOverride);
            }

            internal static string GetResourceString0303() {
                return ResourceManager.GetString("SortChildren", cultureOverride);
            }

            internal static string GetResourceString0313() {
                return ResourceManager.GetString("FindPathAroundBranches", cultureOverride);
            }

            internal static string GetResourceString0323() {
                return ResourceManager.GetString("AddOrphanedCoords", cultureOverride);
            }

            internal static string GetResourceString0333() {
                return ResourceManager.GetString("SortOutOrphanedCoords", cultureOverride);
            }

            internal static string GetResourceString0343() {
                return ResourceManager.GetString("SortCoordsInLayer", cultureOverride);
            }

            internal static string GetResourceString0353() {
                return ResourceManager.GetString("SortCoordsBetweenLayers", cultureOverride);
            }

            internal static string GetResourceString0363() {
                return ResourceManager.GetString("ShortenLinesAndSpaces", cultureOverride);
            }

            internal static string GetResourceString0373() {
                return ResourceManager.GetString("ConnectSplitLines", cultureOverride);
            }

            internal static string GetResourceString0383() {
                return ResourceManager.GetString("CompleteMissingTrace", cultureOverride);
            }

            internal static string GetResourceString0393() {
                return ResourceManager.GetString("CollectTraceCoordinates", cultureOverride);
            }

            internal static string GetResourceString0403() {
                return ResourceManager.GetString("SortTraceCoordinates1", cultureOverride);
            }

            internal static string GetResourceString0413() {
                return ResourceManager.GetString("SortTraceCoordinates2", cultureOverride);
            }

            internal static string GetResourceString0423() {
                return ResourceManager.GetString("CatchUpShortestWayNN", cultureOverride);
            }

            internal static string GetResourceString0433() {
                return ResourceManager.GetString("LogStretchingInformations", cultureOverride);
            }

            internal static string GetResourceString0443() {
                return ResourceManager.GetString("FindPointsToStrech", cultureOverride);
            }

            internal static string GetResourceString0453() {
                return ResourceManager.GetString("OrderTheseCoordinates", cultureOverride);
            }

            internal static string GetResourceString0463() {
                return ResourceManager.GetString("FindMistakes", cultureOverride);
            }

            internal static string GetResourceString0473() {
                return ResourceManager.GetString("DefiningBranches", cultureOverride);
            }

            internal static string GetResourceString0483() {
                return ResourceManager.GetString("MergeLayers", cultureOverride);
            }

            internal static string GetResourceString0493() {
                return ResourceManager.GetString("CalculateClosedTrace", cultureOverride);
            }

            internal static string GetResourceString0503() {
                return ResourceManager.GetString("CompleteBranches", cultureOverride);
            }

            internal static string GetResourceString0513() {
                return ResourceManager.GetString("NodeInformations", cultureOverride);
            }

            internal static string GetResourceString0523() {
                return ResourceManager.GetString("FindingOutMoreRelations", cultureOverride);
            }

            internal static string GetResourceString0533() {
                return ResourceManager.GetString("CatchedErrors", cultureOverride);
            }

            internal static string GetResourceString0543() {
                return ResourceManager.GetString("Coordinates", cultureOverride);
            }

            internal static string GetResourceString0553() {
                return ResourceManager.GetString("ConnectedTracePoint1", cultureOverride);
            }

            internal static string GetResourceString0563() {
                return ResourceManager.GetString("ConnectedTracePoint2", cultureOverride);
            }

            internal static string GetResourceString0573() {
                return ResourceManager.GetString("ConnectedInfillPoint1", cultureOverride);
            }

            internal static string GetResourceString0583() {
                return ResourceManager.GetString("ConnectedInfillPoint2", cultureOverride);
            }

            internal static string GetResourceString0593() {
                return ResourceManager.GetString("BranchEndPoint", cultureOverride);
            }

            internal static string GetResourceString0603() {
                return ResourceManager.GetString("ConnectedBranches", cultureOverride);
            }

            internal static string GetResourceString0613() {
                return ResourceManager.GetString("DirectionChange1", cultureOverride);
            }

            internal static string GetResourceString0623() {
                return ResourceManager.GetString("DirectionChange2", cultureOverride);
            }

            internal static string GetResourceString0633() {
                return ResourceManager.GetString("DirectionChange3", cultureOverride);
            }

            internal static string GetResourceString0643() {
                return ResourceManager.GetString("DirectionChange4", cultureOverride);
            }

            internal static string GetResourceString0653() {
                return ResourceManager.GetString("DirectionChange5", cultureOverride);
            }

            internal static string GetResourceString0663() {
                return ResourceManager.GetString("DirectionChange6", cultureOverride);
            }

            internal static string GetResourceString0673() {
                return ResourceManager.GetString("P1dP2StartPoints", cultureOverride);
            }

            internal static string GetResourceString0683() {
                return ResourceManager.GetString("FilledBranchSuccessor", cultureOverride);
            }

            internal static string GetResourceString0693() {
                return ResourceManager.GetString("NodeInformations1", cultureOverride);
            }

            internal static string GetResourceString0703() {
                return ResourceManager.GetString("IndexNotInBoundary", cultureOverride);
            }

            internal static string GetResourceString0713() {
                return ResourceManager.GetString("ForbiddenAmount", cultureOverride);
            }

            internal static string GetResourceString0723() {
                return ResourceManager.GetString("NodeInformations2", cultureOverride);
            }

            internal static string GetResourceString0733() {
                return ResourceManager.GetString("NoMistakesHandling", cultureOverride);
            }

            internal static string GetResourceString0743() {
                return ResourceManager.GetString("StartingPoint", cultureOverride);
            }

            internal static string GetResourceString0753() {
                return ResourceManager.GetString("ShortestWayToPoint", cultureOverride);
            }

            internal static string GetResourceString0763() {
                return ResourceManager.GetString("TracePoint", cultureOverride);
            }

            internal static string GetResourceString0773() {
                return ResourceManager.GetString("InfillPoint", cultureOverride);
            }

            internal static string GetResourceString0783() {
                return ResourceManager.GetString("AllConnectedObjects", cultureOverride);
            }

            internal static string GetResourceString0793() {
                return ResourceManager.GetString("ClosestConnectedCoordinate", cultureOverride);
            }

            internal static string GetResourceString0803() {
                return ResourceManager.GetString("MiddleLayer", cultureOverride);
            }

            internal static string GetResourceString0813() {
                return ResourceManager.GetString("ApproachingNewBranch", cultureOverride);
            }

            internal static string GetResourceString0823() {
                return ResourceManager.GetString("GoToEndOfBranch", cultureOverride);
            }

            internal static string GetResourceString0833() {
                return ResourceManager.GetString("StepBackInBranch", cultureOverride);
            }

            internal static string GetResourceString0843() {
                return ResourceManager.GetString("InitializePathfinding", cultureOverride);
            }

            internal static string GetResourceString0853() {
                return ResourceManager.GetString("FindingShortesWay", cultureOverride);
            }

            internal static string GetResourceString0863() {
                return ResourceManager.GetString("StopJourney", cultureOverride);
            }

            internal static string GetResourceString0873() {
                return ResourceManager.GetString("SameIndex", cultureOverride);
            }

            internal static string GetResourceString0883() {
                return ResourceManager.GetString("TargetNodeNull", cultureOverride);
            }

            internal static string GetResourceString0893() {
                return ResourceManager.GetString("TargetNodeClosed", cultureOverride);
            }

            internal static string GetResourceString0903() {
                return ResourceManager.GetString("WrongTreeType", cultureOverride);
            }

            internal static string GetResourceString0913() {
                return ResourceManager.GetString("UseLengtherErrorHandling1", cultureOverride);
            }

            internal static string GetResourceString0923() {
                return ResourceManager.GetString("UseLengtherErrorHandling2", cultureOverride);
            }

            internal static string GetResourceString0933() {
                return ResourceManager.GetString("InnExtTypeCombination", cultureOverride);
            }

            internal static string GetResourceString0943() {
                return ResourceManager.GetString("PickToUps", cultureOverride);
            }

            internal static string GetResourceString0953() {
                return ResourceManager.GetString("Sort_TreeToUpsBelow", cultureOverride);
            }

            internal static string GetResourceString0963() {
                return ResourceManager.GetString("LinePoint", cultureOverride);
            }

            internal static string GetResourceString0973() {
                return ResourceManager.GetString("RadialPoint", cultureOverride);
            }

            internal static string GetResourceString0983() {
                return ResourceManager.GetString("LinearCode", cultureOverride);
            }

            internal static string GetResourceString0993() {
                return ResourceManager.GetString("FillingCodeString", cultureOverride);
            }

            internal static string GetResourceString1003() {
                return ResourceManager.GetString("GoingToPlacePoint", cultureOverride);
            }

            internal static string GetResourceString1013() {
                return ResourceManager.GetString("NotPrintCoordinate", cultureOverride);
            }

            internal static string GetResourceString1023() {
                return ResourceManager.GetString("MideLayerCoordinate", cultureOverride);
            }

            internal static string GetResourceString1033() {
                return ResourceManager.GetString("StepInBranch", cultureOverride);
            }

            internal static string GetResourceString1043() {
                return ResourceManager.GetString("CoordinateInBranch", cultureOverride);
            }

            internal static string GetResourceString1053() {
                return ResourceManager.GetString("NodeIsBranchEnd", cultureOverride);
            }

            internal static string GetResourceString1063() {
                return ResourceManager.GetString("LastNodeInPath", cultureOverride);
            }

            internal static string GetResourceString1073() {
                return ResourceManager.GetString("NodeIsTargetNode", cultureOverride);
            }

            internal static string GetResourceString1083() {
                return ResourceManager.GetString("ToUpDownTypeCombination", cultureOverride);
            }

            internal static string GetResourceString1093() {
                return ResourceManager.GetString("LengtherIsSet", cultureOverride);
            }

            internal static string GetResourceString1103() {
                return ResourceManager.GetString("UpdateActionFailedAtTarnNode", cultureOverride);
            }

            internal static string GetResourceString1113() {
                return ResourceManager.GetString("NodeNo", cultureOverride);
            }

            internal static string GetResourceString1123() {
                return ResourceManager.GetString("TargetNodeNullUsingParentNode", cultureOverride);
            }

            internal static string GetResourceString1133() {
                return ResourceManager.GetString("TargetNodeNotNull", cultureOverride);
            }

            internal static string GetResourceString1143() {
                return ResourceManager.GetString("UpdateActionFailedAtParentNode", cultureOverride);
            }

            internal static string GetResourceString1153() {
                return ResourceManager.GetString("CouldNotFindANewWay", cultureOverride);
            }

            internal static string GetResourceString1163() {
                return ResourceManager.GetString("SectorLink", cultureOverride);
            }

            internal static string GetResourceString1173() {
                return ResourceManager.GetString("LongerPath", cultureOverride);
            }

            internal static string GetResourceString1183() {
                return ResourceManager.GetString("TargetNodeClosedUpdatingNode", cultureOverride);
            }

            internal static string GetResourceString1193() {
                return ResourceManager.GetString("NewPathAtHigherIndex", cultureOverride);
            }

            internal static string GetResourceString1203() {
                return ResourceManager.GetString("HigheIndexInSameSector", cultureOverride);
            }

            internal static string GetResourceString1213() {
                return ResourceManager.GetString("NoParentOrParentClosed", cultureOverride);
            }

            internal static string GetResourceString1223() {
                return ResourceManager.GetString("ParentIsStarted", cultureOverride);
            }

            internal static string GetResourceString1233() {
                return ResourceManager.GetString("ParentIsOpen", cultureOverride);
            }

            internal static string GetResourceString1243() {
                return ResourceManager.GetString("NodeNoIndex", cultureOverride);
            }

            internal static string GetResourceString1253() {
                return ResourceManager.GetString("SortToUpsBelow", cultureOverride);
            }

            internal static string GetResourceString1263() {
                return ResourceManager.GetString("ClosestChildNode", cultureOverride);
            }

            internal static string GetResourceString1273() {
                return ResourceManager.GetString("NodeIsAlreadyInSector", cultureOverride);
            }

            internal static string GetResourceString1283() {
                return ResourceManager.GetString("NoUpOrDownConnection", cultureOverride);
            }

            internal static string GetResourceString1293() {
                return ResourceManager.GetString("SectorIsNoSetList", cultureOverride);
            }

            internal static string GetResourceString1303() {
                return ResourceManager.GetString("BranchHasProblem", cultureOverride);
            }

            internal static string GetResourceString1313() {
                return ResourceManager.GetString("CloseDo", cultureOverride);
            }

            internal static string GetResourceString1323() {
                return ResourceManager.GetString("WaitingTimerRuns", cultureOverride);
            }

            internal static string GetResourceString1333() {
                return ResourceManager.GetString("ParentIsClosed", cultureOverride);
            }

            internal static string GetResourceString1343() {
                return ResourceManager.GetString("SectorChangeNotAllowed", cultureOverride);
            }

            internal static string GetResourceString1353() {
                return ResourceManager.GetString("DifferentNode", cultureOverride);
            }

            internal static string GetResourceString1363() {
                return ResourceManager.GetString("NotUniqueSectorsFollower", cultureOverride);
            }

            internal static string GetResourceString1373() {
                return ResourceManager.GetString("SectorChangedAtChildNodes", cultureOverride);
            }

            internal static string GetResourceString1383() {
                return ResourceManager.GetString("ChildIndexOutOfRange", cultureOverride);
            }

            internal static string GetResourceString1393() {
                return ResourceManager.GetString("Pattern", cultureOverride);
            }

            internal static string GetResourceString1403() {
                return ResourceManager.GetString("JustOneChild", cultureOverride);
            }

            internal static string GetResourceString1413() {
                return ResourceManager.GetString("NeighbouringCoordinates", cultureOverride);
            }

            internal static string GetResourceString1423() {
                return ResourceManager.GetString("UpChildsSet", cultureOverride);
            }

            internal static string GetResourceString1433() {
                return ResourceManager.GetString("UpDownIndexAreEqual", cultureOverride);
            }

            internal static string GetResourceString1443() {
                return ResourceManager.GetString("MaxDistanceForLists", cultureOverride);
            }

            internal static string GetResourceString1453() {
                return ResourceManager.GetString("PriorLink", cultureOverride);
            }

            internal static string GetResourceString1463() {
                return ResourceManager.GetString("RadialBeyondStretching", cultureOverride);
            }

            internal static string GetResourceString1473() {
                return ResourceManager.GetString("IgnoreMistake", cultureOverride);
            }

            internal static string GetResourceString1483() {
                return ResourceManager.GetString("AvoidageExceeded", cultureOverride);
            }

            internal static string GetResourceString1493() {
                return ResourceManager.GetString("NeededPushAmount", cultureOverride);
            }

            internal static string GetResourceString1503() {
                return ResourceManager.GetString("AvoidageTooSmall", cultureOverride);
            }

            internal static string GetResourceString1513() {
                return ResourceManager.GetString("NextIndexPushAmount", cultureOverride);
            }

            internal static string GetResourceString1523() {
                return ResourceManager.GetString("RadialStretchingInformation", cultureOverride);
            }

            internal static string GetResourceString1533() {
                return ResourceManager.GetString("BranchLinkCoord", cultureOverride);
            }

            internal static string GetResourceString1543() {
                return ResourceManager.GetString("TooMuchStretching", cultureOverride);
            }

            internal static string GetResourceString1553() {
                return ResourceManager.GetString("FoundBranchLinkCoord", cultureOverride);
            }

            internal static string GetResourceString1563() {
                return ResourceManager.GetString("TracesIntersect", cultureOverride);
            }

            internal static string GetResourceString1573() {
                return ResourceManager.GetString("CheckIntersection", cultureOverride);
            }

            internal static string GetResourceString1583() {
                return ResourceManager.GetString("StringingCollection", cultureOverride);
            }

            internal static string GetResourceString1593() {
                return ResourceManager.GetString("GoToNextLayer", cultureOverride);
            }

            internal static string GetResourceString1603() {
                return ResourceManager.GetString("InfillCode", cultureOverride);
            }

            internal static string GetResourceString1613() {
                return ResourceManager.GetString("TraceLengtherOptions", cultureOverride);
            }

            internal static string GetResourceString1623() {
                return ResourceManager.GetString("OriginalCode", cultureOverride);
            }

            internal static string GetResourceString1633() {
                return ResourceManager.GetString("InfillLengtherOptions", cultureOverride);
            }

            internal static string GetResourceString1643() {
                return ResourceManager.GetString("BackSlashForbidden", cultureOverride);
            }

            internal static string GetResourceString1653() {
                return ResourceManager.GetString("ForwardSlashForbidden", cultureOverride);
            }

            internal static string GetResourceString1663() {
                return ResourceManager.GetString("ForwardBackSlashForbidden", cultureOverride);
            }

            internal static string GetResourceString1673() {
                return ResourceManager.GetString("BackForwardSlashForbidden", cultureOverride);
            }

            internal static string GetResourceString1683() {
                return ResourceManager.GetString("OnlyUpperLimitAllowed", cultureOverride);
            }

            internal static string GetResourceString1693() {
                return ResourceManager.GetString("OnlyLowerLimitAllowed", cultureOverride);
            }

            internal static string GetResourceString1703() {
                return ResourceManager.GetString("UpperLowerLimitAllowed", cultureOverride);
            }

            internal static string GetResourceString1713() {
                return ResourceManager.GetString("No_ValuesLeft", cultureOverride);
            }

            internal static string GetResourceString1723() {
                return ResourceManager.GetString("InputRestricted", cultureOverride);
            }

            internal static string GetResourceString1733() {
                return ResourceManager.GetString("NotAGcodeFile", cultureOverride);
            }

            internal static string GetResourceString1743() {
                return ResourceManager.GetString("JustNumbers", cultureOverride);
            }

            internal static string GetResourceString1753() {
                return ResourceManager.GetString("PositiveNumbersOnly", cultureOverride);
            }

            internal static string GetResourceString1763() {
                return ResourceManager.GetString("MustBeANumber", cultureOverride);
            }

            internal static string GetResourceString1773() {
                return ResourceManager.GetString("ComplexNumbersNotAllowed", cultureOverride);
            }

            internal static string GetResourceString1783() {
                return ResourceManager.GetString("MustBeAnInteger", cultureOverride);
            }

            internal static string GetResourceString1793() {
                return ResourceManager.GetString("EveryTwelvtyLayerChanged", cultureOverride);
            }

            internal static string GetResourceString1803() {
                return ResourceManager.GetString("No_AllowedCharacters", cultureOverride);
            }

            internal static string GetResourceString1813() {
                return ResourceManager.GetString("LayerHeightEmpty", cultureOverride);
            }

            internal static string GetResourceString1823() {
                return ResourceManager.GetString("ObjectTurningFailed", cultureOverride);
            }

            internal static string GetResourceString1833() {
                return ResourceManager.GetString("SelectedLayersToDelete", cultureOverride);
            }

            internal static string GetResourceString1843() {
                return ResourceManager.GetString("SetDoprCameraValuesFailed", cultureOverride);
            }

            internal static string GetResourceString1853() {
                return ResourceManager.GetString("IncreaseMoveSpeed", cultureOverride);
            }

            internal static string GetResourceString1863() {
                return ResourceManager.GetString("GetDopRCameraImageFailed", cultureOverride);
            }

            internal static string GetResourceString1873() {
                return ResourceManager.GetString("ToggleMaterialShowed", cultureOverride);
            }

            internal static string GetResourceString1883() {
                return ResourceManager.GetString("PrintProcessIsRunning", cultureOverride);
            }

            internal static string GetResourceString1893() {
                return ResourceManager.GetString("MaterialPopupOpenFailed", cultureOverride);
            }

            internal static string GetResourceString1903() {
                return ResourceManager.GetString("SetExtruderGVCValuesFailed", cultureOverride);
            }

            internal static string GetResourceString1913() {
                return ResourceManager.GetString("DecreaseMoveSpeed", cultureOverride);
            }

            internal static string GetResourceString1923() {
                return ResourceManager.GetString("MakePictureOfScene", cultureOverride);
            }

            internal static string GetResourceString1933() {
                return ResourceManager.GetString("GetTAnCameraImageFailed", cultureOverride);
            }

            internal static string GetResourceString1943() {
                return ResourceManager.GetString("TogglePrintedIsShowed", cultureOverride);
            }

            internal static string GetResourceString1953() {
                return ResourceManager.GetString("ClearBuildPlateFailed", cultureOverride);
            }

            internal static string GetResourceString1963() {
                return ResourceManager.GetString("CapsLockIsOn", cultureOverride);
            }

            internal static string GetResourceString1973() {
                return ResourceManager.GetString("MoveDirectionChange", cultureOverride);
            }

            internal static string GetResourceString1983() {
                return ResourceManager.GetString("StopPrintFailed", cultureOverride);
            }

            internal static string GetResourceString1993() {
                return ResourceManager.GetString("SetSetupValuesFailed", cultureOverride);
            }

            internal static string GetResourceString2003() {
                return ResourceManager.GetString("CloseFileLoad", cultureOverride);
            }

            internal static string GetResourceString2013() {
                return ResourceManager.GetString("DeleteAllLayers", cultureOverride);
            }

            internal static string GetResourceString2023() {
                return ResourceManager.GetString("GetMaterialFailed", cultureOverride);
            }

            internal static string GetResourceString2033() {
                return ResourceManager.GetString("ToggleSupportPreview", cultureOverride);
            }

            internal static string GetResourceString2043() {
                return ResourceManager.GetString("ClearBuildVolumeFailed", cultureOverride);
            }

            internal static string GetResourceString2053() {
                return ResourceManager.GetString("StartPrintFailed", cultureOverride);
            }

            internal static string GetResourceString2063() {
                return ResourceManager.GetString("CloseAppBecauseOfFailedEvent", cultureOverride);
            }

            internal static string GetResourceString2073() {
                return ResourceManager.GetString("TurnCameraPosition", cultureOverride);
            }

            internal static string GetResourceString2083() {
                return ResourceManager.GetString("GetAllGVCValuesFailed", cultureOverride);
            }

            internal static string GetResourceString2093() {
                return ResourceManager.GetString("ShowAllLayer", cultureOverride);
            }

            internal static string GetResourceString2103() {
                return ResourceManager.GetString("StartTestPrintFailed", cultureOverride);
            }

            internal static string GetResourceString2113() {
                return ResourceManager.GetString("CloseAppBecauseOfDopRConnectionProblem", cultureOverride);
            }

            internal static string GetResourceString2123() {
                return ResourceManager.GetString("SetRadioMaterialActiveFailed", cultureOverride);
            }

            internal static string GetResourceString2133() {
                return ResourceManager.GetString("RotateObject", cultureOverride);
            }

            internal static string GetResourceString2143() {
                return ResourceManager.GetString("CreateNewObjectFailed", cultureOverride);
            }

            internal static string GetResourceString2153() {
                return ResourceManager.GetString("StopCameraMove", cultureOverride);
            }

            internal static string GetResourceString2163() {
                return ResourceManager.GetString("ResetCameraProperties", cultureOverride);
            }

            internal static string GetResourceString2173() {
                return ResourceManager.GetString("LayerChangeFailed", cultureOverride);
            }

            internal static string GetResourceString2183() {
                return ResourceManager.GetString("OpenSupportPopup", cultureOverride);
            }

            internal static string GetResourceString2193() {
                return ResourceManager.GetString("StartSlicerFailed", cultureOverride);
            }

            internal static string GetResourceString2203() {
                return ResourceManager.GetString("CloseAppBecauseOfGtvConnectionProblem", cultureOverride);
            }

            internal static string GetResourceString2213() {
                return ResourceManager.GetString("DeleteSelectedLayer", cultureOverride);
            }

            internal static string GetResourceString2223() {
                return ResourceManager.GetString("SelectedMaterialsNotAvailable", cultureOverride);
            }

            internal static string GetResourceString2233() {
                return ResourceManager.GetString("GetObjectForDeletionFailed", cultureOverride);
            }

            internal static string GetResourceString2243() {
                return ResourceManager.GetString("ClosedSliceProcessFailed", cultureOverride);
            }

            internal static string GetResourceString2253() {
                return ResourceManager.GetString("NoVolumeIsSelected", cultureOverride);
            }

            internal static string GetResourceString2263() {
                return ResourceManager.GetString("ResetSelectedMaterialFailed", cultureOverride);
            }

            internal static string GetResourceString2273() {
                return ResourceManager.GetString("DeleteSelectedObject", cultureOverride);
            }

            internal static string GetResourceString2283() {
                return ResourceManager.GetString("SelectMaterialForEachNozzle", cultureOverride);
            }

            internal static string GetResourceString2293() {
                return ResourceManager.GetString("GetAllDopRValuesFailed", cultureOverride);
            }

            internal static string GetResourceString2303() {
                return ResourceManager.GetString("FillLayerListFailed", cultureOverride);
            }

            internal static string GetResourceString2313() {
                return ResourceManager.GetString("OpenFileLoadFailed", cultureOverride);
            }

            internal static string GetResourceString2323() {
                return ResourceManager.GetString("CloseAppBecauseOfGCodeParsingException", cultureOverride);
            }

            internal static string GetResourceString2333() {
                return ResourceManager.GetString("DeleteAllObjects", cultureOverride);
            }

            internal static string GetResourceString2343() {
                return ResourceManager.GetString("MaterialNotLoaded", cultureOverride);
            }

            internal static string GetResourceString2353() {
                return ResourceManager.GetString("ShowPreviousLayer", cultureOverride);
            }

            internal static string GetResourceString2363() {
                return ResourceManager.GetString("ThreeDReaderErrors", cultureOverride);
            }

            internal static string GetResourceString2373() {
                return ResourceManager.GetString("NozzleConfigSettingsCouldNotBeLoaded", cultureOverride);
            }

            internal static string GetResourceString2383() {
                return ResourceManager.GetString("ServerExitGracefully", cultureOverride);
            }

            internal static string GetResourceString2393() {
                return ResourceManager.GetString("ServerPrintLoopException", cultureOverride);
            }

            internal static string GetResourceString2403() {
                return ResourceManager.GetString("ServerTemperatureLoopException", cultureOverride);
            }

            internal static string GetResourceString2413() {
                return ResourceManager.GetString("ServerLogStatusLoopException", cultureOverride);
            }

            internal static string GetResourceString2423() {
                return ResourceManager.GetString("ReceivingExceptionType_1", cultureOverride);
            }

            internal static string GetResourceString2433() {
                return ResourceManager.GetString("SendingExceptionType_1", cultureOverride);
            }

            internal static string GetResourceString2443() {
                return ResourceManager.GetString("ServerSocketListenException", cultureOverride);
            }

            internal static string GetResourceString2453() {
                return ResourceManager.GetString("MobileMessageCouldNotBeSend", cultureOverride);
            }

            internal static string GetResourceString2463() {
                return ResourceManager.GetString("InvalidCommand", cultureOverride);
            }

            internal static string GetResourceString2473() {
                return ResourceManager.GetString("MaterialDoesntMatch", cultureOverride);
            }

            internal static string GetResourceString2483() {
                return ResourceManager.GetString("ServerSocketAcceptException", cultureOverride);
            }

            internal static string GetResourceString2493() {
                return ResourceManager.GetString("ClientHandlerException", cultureOverride);
            }

            internal static string GetResourceString2503() {
                return ResourceManager.GetString("InvalidByteLengthMinFifteen", cultureOverride);
            }

            internal static string GetResourceString2513() {
                return ResourceManager.GetString("InvalidByteLengthMinNine", cultureOverride);
            }

            internal static string GetResourceString2523() {
                return ResourceManager.GetString("ServerSocketClosing", cultureOverride);
            }

            internal static string GetResourceString2533() {
                return ResourceManager.GetString("SendingExceptionType_2", cultureOverride);
            }

            internal static string GetResourceString2543() {
                return ResourceManager.GetString("ReceivingExceptionType_2", cultureOverride);
            }

            internal static string GetResourceString2553() {
                return ResourceManager.GetString("ServerBroadCastToClientsException", cultureOverride);
            }

            internal static string GetResourceString2563() {
                return ResourceManager.GetString("SendMessageToClientException", cultureOverride);
            }

            internal static string GetResourceString2573() {
                return ResourceManager.GetString("ClientAlreadyAccepted", cultureOverride);
            }

            internal static string GetResourceString2583() {
                return ResourceManager.GetString("TimeOut", cultureOverride);
            }

            internal static string GetResourceString2593() {
                return ResourceManager.GetString("InvalidMessage", cultureOverride);
            }

            internal static string GetResourceString2603() {
                return ResourceManager.GetString("IncompleteMessageForInt32", cultureOverride);
            }

            internal static string GetResourceString2612() {
                return ResourceManager.GetString("RequestWithInvalidData", cultureOverride);
            }

            internal static string GetResourceString2622() {
                return ResourceManager.GetString("RequestMessageDoesntMatch", cultureOverride);
            }

        }
    }
}
#pragma warning restore 1591
