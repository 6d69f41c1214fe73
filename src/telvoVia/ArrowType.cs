namespace telvoVia
{
	/// <summary>
	/// Values describe the two line ends together; there is no per-end setting.
	/// </summary>
	public enum ArrowType
	{
		eEndNon,			// 両端とも無し
		eEndQube,			// 両端とも四角
		eEndArrowInside,	// 両端とも内横線矢印
		eEndArrowOutside	// 両端とも外横線矢印
	}
}
