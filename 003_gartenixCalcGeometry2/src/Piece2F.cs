using System;

namespace gartenix.Calc.Geometry2
{
	/// <summary>
	/// Цельный кусок линии от точки A до точки B (а не неограниченная прямая, как в Line2F)
	/// </summary>
	public struct Piece2F
	{
		private Vector2F mA;
		private Vector2F mB;
		/// <summary>
		/// Getters fill this cache lazily and every mutator replaces it with null rather than
		/// editing it, so copies of the struct that share one cache object never see stale values.
		/// </summary>
		private Piece2FCache mCache;

		
		/// <summary>
		/// Координаты первой точки A
		/// </summary>
		public Vector2F A { get { return mA; } set { mA = value; mCache=null; } }
		
		/// <summary>
		/// Координаты второй точки B
		/// </summary>
		public Vector2F B { get { return mB; } set { mB = value; mCache = null; } }
		
		/// <summary>
		/// Уравнение прямой, продолжающей кусок (уравнение строится при первом обращении).
		/// </summary>
		public Line2F Line {
			get
			{	
				if (mCache==null) mCache=new Piece2FCache();
				if (! mCache.Line.HasValue) mCache.Line = new Line2F(this);
				return mCache.Line.Value;
			}
		}
		
		/// <summary>
		/// Длина куска между точками A и B
		/// </summary>
		public float Length {
			get
			{	
				if (mCache==null) mCache=new Piece2FCache();
				// NaN marks a length that has not been computed yet.
				if (float.IsNaN(mCache.Len)) mCache.Len=(A-B).Length();
				return mCache.Len;
			}
		}
		
		/// <summary>
		/// Конструктор из двух координат x,y точек пересечения
		/// </summary>
		public Piece2F(float pX1, float pY1, float pX2, float pY2)
		{
			mA = new Vector2F(pX1, pY1);
			mB = new Vector2F(pX2, pY2);
			mCache=null;
		}
		
		/// <summary>
		/// Конструктор из двух векторов точек пересечения
		/// </summary>
		public Piece2F(Vector2F pPointA, Vector2F pPointB)
		{
			mA = pPointA;
			mB = pPointB;
			mCache=null;
		}

		
		/// <summary>
		/// Перенести отрезок на вектор
		/// </summary>
		public void Move(Vector2F pOffset)
		{
			mA += pOffset;
			mB += pOffset;
			mCache=null;
				
		}
		
		/// <summary>
		/// Перенести отрезок на вектор, заданный координатами
		/// </summary>
		public void Move(float pX, float pY)
		{
			Move(new Vector2F(pX,pY));
		}
		
		/// <summary>
		/// Повернуть на угол вокруг точки
		/// </summary>
		public void RotateAroundDot(Vector2F pRotateBy, float pDegree)
		{
			mA.Rotate(pRotateBy, pDegree);
			mB.Rotate(pRotateBy, pDegree);
			mCache=null;
		}

		
		/// <summary>
		/// Повернуть отрезок на угол вокруг точки A
		/// </summary>
		public void RotateAroundA(float pDegree)
		{
			mB.Rotate(mA, pDegree);
			mCache=null;
		}
		
		/// <summary>
		/// Повернуть отрезок на угол вокруг точки B
		/// </summary>
		public void RotateAroundB(float pDegree)
		{
			mA.Rotate(mB, pDegree);
			mCache=null;
		}
		
		/// <summary>
		/// Найти угол между прямыми, к которым принадлежат два отрезка, с вершиной в точке пересечения. в градусах
		/// </summary>
		public float AngleTo(Line2F pLine)
		{
			return this.Line.AngleTo(pLine);
		}
		
		/// <summary>
		/// Найти угол между прямыми, к которым принадлежат два отрезка, с вершиной в точке пересечения. в градусах
		/// </summary>
		public float AngleTo(Piece2F pPiece)
		{
			return AngleTo(pPiece.Line);
		}

		/// <summary>
		/// Найти расстояние от точки до отрезка
		/// </summary>
		public float DistanceTo(Vector2F pPoint)
		{
			// Projects the point onto the piece. For A=(0,0), B=(4,0), P=(2,3): _R=8, _Cr=16,
			// t=0.5, nearest (2,0), distance 3.
			Vector2F _Segment=B-A;
	        Vector2F _AB=pPoint-A;
	 
	        float _R=Vector2F.DotProduct(_AB, _Segment);
	        // A zero-length piece gives _R=0 and returns here, so _Cr is never zero at the
	        // division below.
	        if( _R<=0)
	        {
	        	Vector2F _Tmp=pPoint-A;
	        	return _Tmp.Length();
	        }

	        float _Cr = Vector2F.DotProduct(_Segment, _Segment);
	        if(_Cr<=_R)
	        {
	        	Vector2F _Tmp=pPoint-B;
	        	return _Tmp.Length();
	        }
	 
	        float _B=_R/_Cr;
	        Vector2F _NearestPoint = A+(_Segment*_B);

	        return (pPoint-_NearestPoint).Length();
		}


		public override bool Equals(object obj)
		{
			// Order matters: (A,B) and (B,A) are not equal.
			if(!(obj is Piece2F)) return false;
			
			Piece2F _Compare = (Piece2F)obj;
			return _Compare.A==this.A && _Compare.B==this.B;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		
		/// <summary>
		/// Проверяет находится ли точка по прямой линии отрезка и в пределах длины отрезка
		/// </summary>
		/// <returns>Положение точки относительно отрезка</returns>
		public ECollideTestResult IsOnPiece(Vector2F pPoint)
		{
			// Endpoints are checked first so that TouchBegin and TouchEnd take priority over
			// Inside.
			if( new Vector2F(pPoint-A).Length() < 0.00001f) return ECollideTestResult.TouchBegin;
			if( new Vector2F(pPoint-B).Length() < 0.00001f) return ECollideTestResult.TouchEnd;
			
			if(Line.IsOnLine(pPoint))
			{
				// The 0.00001 margin keeps a point on a vertical or horizontal piece, where min
				// equals max, from failing the box test.
				float _MinX = 0, _MaxX=0 , _MinY = 0, _MaxY=0;
				
				if(A.X<B.X)
				{
					_MinX=A.X-0.00001f; _MaxX=B.X+0.00001f;
				}
				else
				{
					_MinX=B.X-0.00001f; _MaxX=A.X+0.00001f;
				}
				
				if(A.Y<B.Y)
				{
					_MinY=A.Y-0.00001f; _MaxY=B.Y+0.00001f;
				}
				else
				{
					_MinY=B.Y-0.00001f; _MaxY=A.Y+0.00001f;
				}
				if( pPoint.X>=_MinX && pPoint.X<=_MaxX && pPoint.Y>=_MinY && pPoint.Y<=_MaxY) return ECollideTestResult.Inside;
			}
			return ECollideTestResult.Outside;
		}
		
		
		/// <summary>
		/// Определяет пересекаются ли два отрезка. 
		/// </summary>
		/// <returns>Возвращает вид взаимного расположения отрезков.</returns>
		
		public ECollideTestResult Test(Piece2F pPiece)
		{
		    float _ZnamenatelA = (pPiece.B.Y-pPiece.A.Y)*(B.X-A.X)-(pPiece.B.X-pPiece.A.X)*(B.Y-A.Y);
		    float _ChisliteliA = (B.X-A.X)*(A.Y-pPiece.A.Y)-(A.X-pPiece.A.X)*(B.Y-A.Y);
		    float _ZnamenatelB = (pPiece.B.X-pPiece.A.X)*(A.Y-pPiece.A.Y)-(A.X-pPiece.A.X)*(pPiece.B.Y-pPiece.A.Y);
		
		    // The denominator is the cross product of the two pieces, so it is near zero against
		    // the product of their lengths when they are parallel or collinear, whatever their
		    // size; only endpoint containment can then decide the result.
		    if (Math.Abs(_ZnamenatelA) <= 0.00001f * Length * pPiece.Length)
		    {
		    	ECollideTestResult _Test1=pPiece.IsOnPiece(B);
		    	ECollideTestResult _Test2=pPiece.IsOnPiece(A);
		    	if(_Test1!=ECollideTestResult.Outside)
		    	{
		    		if(_Test2==ECollideTestResult.Outside)
		    		{
		    			if(_Test1==ECollideTestResult.Inside) return ECollideTestResult.Intersect;
		    			return _Test1;
		    		}
		    		else return ECollideTestResult.Inside;
		    	}
		    	else if(_Test2!=ECollideTestResult.Outside)
		    	{
		    		if(_Test2==ECollideTestResult.Inside) return ECollideTestResult.Intersect;
		    		return _Test2;
		    	}
		    	else if(IsOnPiece(pPiece.A)!=ECollideTestResult.Outside) return ECollideTestResult.Intersect;
		    	else return ECollideTestResult.NotIntersect;
		    }
		
		    // _UA is the crossing's position along pPiece (0 at its A, 1 at its B) and _UB along
		    // this piece. For this (0,0)-(2,0) and pPiece (1,0)-(1,2), _UA=0 and _UB=0.5, which
		    // gives TouchBegin.
		    float _UA = _ChisliteliA / _ZnamenatelA;
		    float _UB = _ZnamenatelB / _ZnamenatelA;
		    
		    if(_UA>-0.00001f && _UA<1.00001f && _UB>-0.00001f && _UB<1.00001f)
			{
		    	if(_UA<=0.00001f) return ECollideTestResult.TouchBegin;
		    	if(_UA>=0.99999f) return ECollideTestResult.TouchEnd;
		    	return ECollideTestResult.Intersect;
			}
		    
		    return ECollideTestResult.NotIntersect;
		}

		/// <summary>
		/// Определить пересекаются ли отрезки
		/// </summary>
		public bool IsIntersect(Piece2F pPiece)
		{
			// This has no tolerance. With parallel pieces the zero denominator yields infinity or
			// NaN, and every comparison below is then false.
			float _UA=
				((pPiece.mB.X-pPiece.mA.X)*(mA.Y-pPiece.mA.Y)-(pPiece.mB.Y-pPiece.mA.Y)*(mA.X-pPiece.mA.X))
				/
				((pPiece.mB.Y-pPiece.mA.Y)*(mB.X-mA.X)-(pPiece.mB.X-pPiece.mA.X)*(mB.Y-mA.Y));
			
			float _UB=
				((mB.X-mA.X)*(mA.Y-pPiece.mA.Y)-(mB.Y-mA.Y)*(mA.X-pPiece.mA.X))
				/
				((pPiece.mB.Y-pPiece.mA.Y)*(mB.X-mA.X)-(pPiece.mB.X-pPiece.mA.X)*(mB.Y-mA.Y));
			
			return _UA>=0 && _UA<=1 && _UB>=0 && _UB<=1;
		}
		
		/// <summary>
		/// Найти точку в которой отрезы пересекаются
		/// </summary>
		public Vector2F IntersectPoint(Piece2F pPiece)
		{
			float _UA=
				((pPiece.mB.X-pPiece.mA.X)*(mA.Y-pPiece.mA.Y)-(pPiece.mB.Y-pPiece.mA.Y)*(mA.X-pPiece.mA.X))
				/
				((pPiece.mB.Y-pPiece.mA.Y)*(mB.X-mA.X)-(pPiece.mB.X-pPiece.mA.X)*(mB.Y-mA.Y));

			float _UB=
				((mB.X-mA.X)*(mA.Y-pPiece.mA.Y)-(mB.Y-mA.Y)*(mA.X-pPiece.mA.X))
				/
				((pPiece.mB.Y-pPiece.mA.Y)*(mB.X-mA.X)-(pPiece.mB.X-pPiece.mA.X)*(mB.Y-mA.Y));

			if(_UA>=0 && _UA<=1 && _UB>=0 && _UB<=1)
			{
				// _UA here is the parameter along this piece.
				float _X=this.mA.X + _UA*(this.mB.X - this.mA.X);
				float _Y=this.mA.Y + _UA*(this.mB.Y - this.mA.Y);
				return new Vector2F(_X,_Y);
			}
			
			// Returned when the pieces do not cross.
			return Vector2F.NaN;
			
		}

	}
}
