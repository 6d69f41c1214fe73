using System;

namespace telvoVia
{
    /// <summary>
    /// A piece of lumber: a box part of width X, thickness Y and length Z.
    /// </summary>
    public class LumberObject : ModelObject
    {
        public LumberObject()
        {
            mType = ModelType.eModelTypeLumber;
            makeShape();
        }

        public LumberObject(ModelObject model) : base(model)
        {
            mType = ModelType.eModelTypeLumber;
            makeShape();
        }
    }

    /// <summary>
    /// A pine board or a plywood board; both share this class and differ by ModelType.
    /// </summary>
    public class BoardObject : ModelObject
    {
        public BoardObject()
        {
            mType = ModelType.eModelTypePineBoard;
            makeShape();
        }

        /// <summary>
        /// A copy of a board keeps its kind; anything else becomes a pine board.
        /// </summary>
        public BoardObject(ModelObject model) : base(model)
        {
            if (!(model is BoardObject))
            {
                mType = ModelType.eModelTypePineBoard;
            }
            makeShape();
        }
    }

    /// <summary>
    /// A round bar along Z with diameter X (and Y). The corner roundings are kept but do not
    /// change its shape.
    /// </summary>
    public class _2xCylinder : ModelObject
    {
        public _2xCylinder()
        {
            mType = ModelType.eModelTypeCylinder;
            makeShape();
        }

        public _2xCylinder(ModelObject model) : base(model)
        {
            mType = ModelType.eModelTypeCylinder;
            makeShape();
        }

        /// <summary>
        /// An elliptic cylinder volume: π/4 of the box.
        /// </summary>
        public override float Weight
        {
            get { return base.Weight * (float)Math.PI / 4; }
        }

        public override void makeShape()
        {
            MakeCylinderShape();
        }
    }

    /// <summary>
    /// A round board: a short cylinder of diameter X and thickness Z, turned to lie flat.
    /// </summary>
    public class _2xRoundBoard : ModelObject
    {
        public _2xRoundBoard()
        {
            mType = ModelType.eModelTypeRoundBoard;
            makeShape();
        }

        public _2xRoundBoard(ModelObject model) : base(model)
        {
            mType = ModelType.eModelTypeRoundBoard;
            makeShape();
        }

        public override float Weight
        {
            get { return base.Weight * (float)Math.PI / 4; }
        }

        public override void makeShape()
        {
            MakeCylinderShape();
        }
    }
}
