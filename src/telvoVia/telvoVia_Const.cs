/*
 * Shared enumerations and a few constants: CSV column positions and type ids for material rows,
 * view and modeling modes, model and material kinds, and icon, sound and balloon kinds. Most enums
 * number implicitly from their first member, so inserting a member mid-list shifts every later
 * value. Several pin values where the number itself matters: CSV column indexes, combinable key
 * flags, start-at-one mode indexes and trailing count members.
 */
using System.Windows.Media;
using OpenTK;

namespace telvoVia
{
	public enum eHistoryMenuItem  // 個々のメニュー項目
	{
		Pinned = 0,
		Unpinned,
		Delete
	}

	public enum eKeySeperatorPosition
	{
		mType = 0,
		mListItemType,
		mKey,
		PinValue
	}

	public static class MakerName
	{
		public const string NORRETRA_PELRATEC = "㈱見本商会";
	}

	/// <summary>
	/// Explicit values keep each id stable if members are reordered. The first five match ModelType
	/// and StandardType for the same material, e.g. Cylinder is 3 in all three.
	/// </summary>
	public enum CsvTypeID
	{
		Lumber		= 0,
		PineBoard	= 1,
		Plywood		= 2,
		Cylinder    = 3,
		RoundBoard  = 4,
		WaveBoard1  = 5,
		WaveBoard2  = 6,
		SteelMaterial1 = 7,
		SteelMaterial2 = 8,
		SteelMaterial3 = 9,
		AlumiMaterial1 = 10,
		AlumiMaterial2 = 11,
		AlumiMaterial3 = 12,
		AlumiMaterial4 = 13,
		SteelMaterial5 = 14,
		SteelMaterial6 = 15,
		SteelMaterial7 = 16,
	}
	/// <summary>
	/// Columns every row shares; the type-specific layouts below continue from index 2.
	/// </summary>
	public enum CsvItemNo_Common
	{
		TypeID	= 0,
		Name	= 1
	}
	/// <summary>
	/// One Diameter column replaces the rectangular Thickness and Width, so from Length on each
	/// column is one index lower than in CsvItemNo_TypeRectangular, e.g. Price 6 here, 7 there.
	/// </summary>
	public enum CsvItemNo_TypeCylinder
	{
		TextureNo	= 2,
		Color		= 3,
		Diameter	= 4,
		Length		= 5,
		Price		= 6,
		Weight		= 7
	}
	public enum CsvItemNo_TypeRectangular
	{
		TextureNo	= 2,
		Color		= 3,
		Thickness	= 4,
		Width		= 5,
		Length		= 6,
		Price		= 7,
		Weight		= 8
	}
	public enum CsvItemNo_TypeDiyBoard
	{
		Color		= 2,
		Transparency= 3,
		Speculer	= 4,
		Width		= 5,
		Length		= 6,
		Price		= 7,
		Weight		= 8
	}
	public enum CsvItemNo_TypeDiyLength
	{
		Thickness	= 2,
		Width		= 3,
		Length		= 4,
		Height		= 5,
		Price		= 6
	}

	public enum CutListPartsArrangeLR
	{
		partsArrangeLeft	= 0,
		partsArrangeRight
	}

	public enum CutListPartsArrangeTB
	{
		partsArrangeTop	= 0,
		partsArrangeBottom
	}

	public enum CutListPartsType
	{
		eCutListPartsTypeBase = 0,
		eCutListPartsTypeSeparator,
		eCutListPartsTypeComment,
		eCutListPartsTypeNewPage,
	}

	/// <summary>
	/// Powers of two, so modifiers combine with bitwise OR, e.g. CONTROL | SHIFT is 6; NON is 0 and
	/// cannot be found by an AND test.
	/// </summary>
	public enum MOD_KEY
	{
		NON			= 0,
		ALT			= 0x1,
		CONTROL		= 0x2,
		SHIFT		= 0x4,
		WIN			= 0x8

	}

	public enum AxisType
	{
		eAxisX	= 0,
		eAxisY,
		eAxisZ
	}
	public enum ViewingMode
	{
		eViewingCamera = 0,
		eViewingEye
	}
	public enum ViewMode
	{
		eViewFront = 0,
		eViewBack,
		eViewLeft,
		eViewRight,
		eViewTop,
		eViewBottom,
		eViewPerspective
	};
	public enum PersMode
	{
		e_PersNone = 0,
		e_PersWeak,
		e_PersMedium,
		e_PersStrong,
	}
	public enum BackgroundMode
	{
		e_Background1 = 0,
		e_Background2,
		e_Background3,
	}
	public enum ModelingMode
	{
		/// <summary>
		/// At -1, "no mode" lies outside the real modes, which run from eModelingMove (0) to
		/// eModelingAreaSelect (10).
		/// </summary>
		eModelingNon = -1,
		eModelingMove	= 0,
		eModelingRotFix,
		eModelingSize,
		eModelingRotFree,
		eModelingCut,
		eModelingRound,
		eModelingPaint,
		eModelingDimension,
		eModelingProtractor,
		eModelingComment,
		eModelingAreaSelect
	}

	public enum DimSnapSearchMode
	{
		e_DimSearchStart 	= 0,
		e_DimSearchEnd,
		e_DimSearchLayout
	};

	/// <summary>
	/// Numbering starts at 1, so 0, the default value of this type, names no member; rotReset is
	/// 13.
	/// </summary>
	public enum RotModeIndex
	{
		rotModeX 		= 1,
		rotModeY,
		rotModeZ,
		rotModeXR,
		rotModeYR,
		rotModeZR,
		rotModeFixX,
		rotModeFixY,
		rotModeFixZ,
		rotPositionF,
		rotPositionC,
		rotPositionB,
		rotReset
	}
	/// <summary>
	/// Also numbered from 1, ending at moveDrop = 14.
	/// </summary>
	public enum MoveModeIndex
	{
		moveModeX = 1,
		moveModeY,
		moveModeZ,
		moveModeFreeFront,
		moveModeFreeTop,
		moveModeFreeLeft,
		moveModeFreeBack,
		moveModeFreeBottom,
		moveModeFreeRight,
		movePositionF,
		movePositionC,
		movePositionB,
		movePutFloor,
		moveDrop
	}
	/// <summary>
	/// Box corners: 0 to 3 form the front face and 4 to 7 the back, each face listed left-top,
	/// right-top, right-bottom, left-bottom, so a back corner is its front corner plus 4.
	/// </summary>
	public enum VertexType
	{
		eFrontLTop = 0,
		eFrontRTop,
		eFrontRBtm,
		eFrontLBtm,
		eBackLTop,
		eBackRTop,
		eBackRBtm,
		eBackLBtm
	}
	public enum HisotoryType
	{
		eHistorySTD = 0,
		eHistoryDIY,
		eHistoryPARTS
	}

	public enum CutType
	{
		eCutPlusY = 0,
		eCutPlusXZ,
		eCutMinusY,
		eCutMinusXZ
	}

	public enum CuttingMode
	{
		eCutFront = 0,
		eCutBack,
		eCutLeft,
		eCutRight
	}

	/// <summary>
	/// Values 0 to 6 match StandardType for Lumber through Polygon; from 7 the two enums diverge.
	/// </summary>
	public enum ModelType
	{
		eModelTypeLumber	= 0,
		eModelTypePineBoard,
		eModelTypePlyWood,
		eModelTypeCylinder,
		eModelTypeRoundBoard,
		eModelTypeDiyMaterial,
		eModelTypePolygon,
		eModelTypeBoolean,
		eModelTypeDimension,
		eModelTypeProtractor,
		eModelTypeComment,
		eModelTypeScrew,
		eModelTypePicture,
		eModelTypeCube,
		eModelType3DPrinter,
	};
	public enum ModelDrawStyle
	{
		eStyleNormal = 0,
		eStyleEdge	= 1,
		eStyleNone = 2
	};
	/// <summary>
	/// The wood style of a part is its draw style: deal (plain wood) is the normal style.
	/// </summary>
	public static class WoodStyle
	{
		public const ModelDrawStyle WoodStyleDeal = ModelDrawStyle.eStyleNormal;
	}
	public enum ModelDrawMode
	{
		eDrawFaceAndEdge	= 0,
		eDrawFaceAndEdgeAll,
		eDrawFaceOnly,
		eDrawEdgeOnly,
		eDrawShadow,
		eDrawOutLine
	};
	public enum ModelDrawOperation
	{
		eOperationDraw = 0,
		eOperationSelect
	};

	public enum ModelListItemType
	{
		eTypeDiyMat			= 0,
		eTypeDiyMatCustom,
		eTypePolygon,
		eTypePolygonInport
	};

	public enum StandardType
	{
		eStandardTypeLumber			= 0,
		eStandardTypePineBoard,
		eStandardTypePlywood,
		eStandardTypeCylinder,
		eStandardTypeRoundBoard,
		eStandardTypeDiyMaterial,
		eStandardTypePolygon,
		eStandardTypeSizePreset
	};

	public enum StandardCategoryType
	{
		eTypeMaterial		= 0,
		eTypeSize
	}

	public enum TrialStartMode
	{
		e_TrialStarNormal		= 0,
		e_TrialQuickStart
	}

	/// <summary>
	/// Plain members take 0 to 12; the C members, 13 to 23, repeat the steel and aluminium names in
	/// order without the wave boards, so each is its plain counterpart plus 11, e.g. SteelMaterial7
	/// 12 and SteelMaterialC7 23. No fixed offset maps these to CsvTypeID: SteelMaterial1 is 7
	/// there and 2 here, AlumiMaterial1 10 there and 6 here.
	/// </summary>
	public enum DiyMaterialType
	{
		diyMatTypeWaveBoard1		= 0,
		diyMatTypeWaveBoard2,

		diyMatTypeSteelMaterial1,
		diyMatTypeSteelMaterial2,
		diyMatTypeSteelMaterial3,
		diyMatTypeSteelMaterial4,
		diyMatTypeAlumiMaterial1,
		diyMatTypeAlumiMaterial2,
		diyMatTypeAlumiMaterial3,
		diyMatTypeAlumiMaterial4,
		diyMatTypeSteelMaterial5,
		diyMatTypeSteelMaterial6,
		diyMatTypeSteelMaterial7,

		diyMatTypeSteelMaterialC1,
		diyMatTypeSteelMaterialC2,
		diyMatTypeSteelMaterialC3,
		diyMatTypeSteelMaterialC4,
		diyMatTypeAlumiMaterialC1,
		diyMatTypeAlumiMaterialC2,
		diyMatTypeAlumiMaterialC3,
		diyMatTypeAlumiMaterialC4,
		diyMatTypeSteelMaterialC5,
		diyMatTypeSteelMaterialC6,
		diyMatTypeSteelMaterialC7,
	};

	public enum TextSize
	{
		e_TextSizeNon = 0,
		e_TextSizeLarge,
		e_TextSizeMedium,
		e_TextSizeSmall,
	};

	internal enum SettingIconType
	{
		settingTypeNone = 0,
		settingTypeSound,
		settingTypeMode,
		settingTypeModeLimit,
		settingTypeModeState,
		settingTypeHome,
	}

	internal enum MessageType
	{
		msgTypeNormal = 0,
		msgTypeSelectInfo,
		msgTypeHotInfo,
		msgTypeAutoPlay,
	}

	internal enum TexIconType
	{
		texIconTypePanNormal = 0,
		texIconTypePanActive,
		texIconTypeZoomNormal,
		texIconTypeZoomActive,
		texIconTypeMoveNormal,
		texIconTypeMoveActive,
		texIconTypeSoundOn,
		texIconTypeSoundOff,
		texIconTypeModeChange,
		texIconTypeWalkthrough,
		texIconTypeFigure,
		texIconTypeHome,
		texIconTypeAddObject,

		/// <summary>
		/// Equals the count of members above it, 13, so it can size arrays indexed by icon type;
		/// new icons go before it.
		/// </summary>
		numTexIconType
	}

	internal enum ControlIconType
	{
		ctrlTypeNone = 0,
		ctrlTypePan,
		ctrlTypeZoom,
	}

	internal enum TexNavigation
	{
		texNaviFront = 0,
		texNaviBack,
		texNaviLeft,
		texNaviRight,
		texNaviTop,
		texNaviBottom,

		numTexNaviText
	}

	internal enum SoundType
	{
		SoundTypeDrop		= 0,
		SoundTypeWind,
		SoundTypeCopy,
		SoundTypeSnap,
		SoundTypeDim,
		SoundTypeJump,
		SoundTypeCamera,
		SoundTypeDelete,
		SoundTypeSave,
		SoundTypeGrouping,
		SoundTypeGoodby,
	}

	internal enum BalloonEffectType
	{
		effectRightTop = 0,
		effectCenter,
	}

	internal enum BalloonType
	{
		typeSnap = 0,
		typeCopy,
		typeDelete,
		typeBump,
		typeSave,
		typeEmpty,
		typeGrouping,
		typeGoodby,
		typeHide,
		typeHi,
		/// <summary>
		/// numTypes is 10, counting typeSnap to typeHi; typeNone follows at 11, outside that count.
		/// </summary>
		numTypes,
		typeNone
	}

	
	public enum FontSize
	{
		FW_NORMAL   = 500,
		FW_SEMIBOLD = 600
	}


	internal enum StumpItemType_Drop
	{
		Close = 0,
		AllPut,
		Drop,
		PutFloor
	}
	internal enum StumpItemType_Object
	{
		Close = 0,
		Move,
		Size,
		Round,
		Copy,
		Hide,
		Delete,
		Cut,
		Rotate
	}

	public enum ScrewLayout
	{
		eScrewLayout1,
		eScrewLayout2,
		eScrewLayout3A,
		eScrewLayout3B,
		eScrewLayout4,
		eScrewLayout5
	}
}
