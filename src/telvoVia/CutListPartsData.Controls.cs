namespace telvoVia
{
	// The saved cut-list entries made from the cut-list controls (CutListManager.Save).

	public partial class CutListPartsBase
	{
		public CutListPartsBase(CutBaseControl cut_base) : this()
		{
			ModelType = cut_base.ModelType;
			PartsName = cut_base.PartsName;
			Size = cut_base.Size;
			UnitPrice = cut_base.UnitPrice;

			foreach (CutPartsControl parts in cut_base.PartsList)
			{
				m_PartsList.Add(new CutParts(parts));
			}
		}
	}

	public partial class CutListPartsSeparator
	{
		public CutListPartsSeparator(CutBaseSeparator separator) : this()
		{
			Size = separator.Size;
			ModleType = separator.ModelType;
			Title = separator.sj.Text;
			Info = separator.sk.Text;
		}
	}

	public partial class CutListPartsComment
	{
		public CutListPartsComment(CutBaseComment comment) : this()
		{
			Comment = comment.CommentText;
		}
	}
}
