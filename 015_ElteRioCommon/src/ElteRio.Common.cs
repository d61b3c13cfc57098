/*
 * Copies property values between pairs of registered classes through reflection, and defines
 * integer margin and point value types. AddToMap stores each named property pair twice in one
 * shared static map keyed by type, once per direction. Each Convert overload then looks up the
 * source object's runtime type, creates the paired type through its parameterless constructor and
 * copies every mapped property. AddToMap has to run before Convert, or the result comes back empty
 * or with no values copied. MARGIN and POINT are mutable structs that convert to and from
 * System.Drawing types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Web;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Numerics;
using System.Linq.Expressions;
using System.Data.SqlTypes;


using System.Management;
using System.Drawing;
using System.Security;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using System.Security.Permissions;
using Microsoft.Win32;

namespace ElteRio.Common
{
    /// <summary>
    /// DB Model로서, Autoinject하지 않음을 의미
    /// </summary>
    public class IgnoreAutoInjectAttribute : Attribute
    {
        /// <summary>
        /// Stays true unless a constructor or the setter gives it another value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_Value = true;
        public Boolean Value { get { return m_Value; } set { m_Value = value; } }

        /// <summary>
        /// Chains to the bool constructor, so a bare attribute carries true.
        /// </summary>
        public IgnoreAutoInjectAttribute()
           : this(true)
        { }

        public IgnoreAutoInjectAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// Maps each registered type to the property pairs that copy it into its counterpart type.
    /// </summary>
    public class CModelMap : Dictionary<Type, CTypeMap>
    {
        /// <summary>
        /// Hides the base indexer so a missing type yields null instead of throwing; this only
        /// applies when the map is accessed through a CModelMap reference.
        /// </summary>
        public new CTypeMap this[Type key]
        {
            get { return ContainsKey(key) ? base[key] : null; }
            set { base[key] = value; }
        }
    }

    /// <summary>
    /// Keys are property names on the type this map is stored under; TYPE is the counterpart type
    /// that Convert creates.
    /// </summary>
    public class CTypeMap : Dictionary<String, PropertyPair>
    {
        public Type TYPE { get; set; }
        private CTypeMap() { }
        public CTypeMap(Type _TYPE) : this() { this.TYPE = _TYPE; }
    }

    public struct PropertyPair
    {
        public PropertyInfo Source { get; }
        public PropertyInfo Target { get; }
        /// <summary>
        /// The parameter order is target first, then source, the reverse of the property order
        /// above; AddToMap relies on this order.
        /// </summary>
        public PropertyPair(System.Reflection.PropertyInfo _Target, System.Reflection.PropertyInfo _Source) { this.Source = _Source; this.Target = _Target; }
    }

    /// <summary>
    /// 임의 클래스 CLASS간 변환을 통해, 속성값을 전달하기 위한 클래스
    /// </summary>
    public static class CModelCache
    {
        /// <summary>
        /// 캐쉬정보를 관리하는 MY CLASS
        /// </summary>
        static CModelMap ModelMap = new CModelMap();

        /// <summary>
        /// Matching is case-sensitive. Both properties must have a public getter and a public
        /// setter. Any null argument, unmatched name or missing accessor makes the method return
        /// without registering anything.
        /// </summary>
        public static void AddToMap(Type _ModelType, PropertyInfo[] modProperties, String _ModelPropertyName
            , Type _DbType, PropertyInfo[] dbProperties, String _DbPropertyName)
        {
            if (_ModelType == null || modProperties == null || String.IsNullOrWhiteSpace(_ModelPropertyName)
                || _DbType == null || dbProperties == null || String.IsNullOrWhiteSpace(_DbPropertyName))
            { return; }
            var modProp = modProperties.FirstOrDefault(mp => String.Compare(mp.Name, _ModelPropertyName, false) == 0);
            if (modProp == null){   return; }
            MethodInfo mpget = modProp.GetGetMethod(false);
            MethodInfo mpset = modProp.GetSetMethod(false);
            if(mpget == null || mpset == null){ return; }
            var dbProp = dbProperties.FirstOrDefault(dbp => String.Compare(dbp.Name, _DbPropertyName, false) == 0);
            if (dbProp == null) { return;}
            MethodInfo dbpget = dbProp.GetGetMethod(false);
            MethodInfo dbpset = dbProp.GetSetMethod(false);
            if (dbpget == null || dbpset == null) { return; }
            // TYPE is fixed by the first registration for a model type, so later calls that pass a
            // different _DbType still add to the map that creates the first type.
            if (!ModelMap.ContainsKey(_ModelType))
            {
                ModelMap.Add(_ModelType, new CTypeMap(_DbType));
            }
            ModelMap[_ModelType].Add(_ModelPropertyName, new PropertyPair(dbProp, modProp));
            if (!ModelMap.ContainsKey(_DbType))
            {
                ModelMap.Add(_DbType, new CTypeMap(_ModelType));
            }
            ModelMap[_DbType].Add(_DbPropertyName, new PropertyPair(modProp, dbProp));
        }

        /// <summary>
        /// 매핑된 SOURCE의 TYPE으로, TARGET변환된 인스턴스 반환
        /// </summary>
        private static object Convert(Object _SOURCE)
        {
            if (_SOURCE != null)
            {
                var ctm = ModelMap[_SOURCE.GetType()];
                if (ctm != null)
                {
                    var TARGET = System.Activator.CreateInstance(ctm.TYPE);
                    if (TARGET != null)
                    {
                        foreach (var k in ctm.Keys)
                        {
                            // Values are assigned as they are, so properties of reference types
                            // end up pointing at the same objects in source and target.
                            ctm[k].Target.SetValue(TARGET, ctm[k].Source.GetValue(_SOURCE), null);
                        }
                        return TARGET;
                    }
                }
            }
            return null;
        }

        private static TTarget Convert<TTarget>(Object _SOURCE)
        {
            // The target is created before the source is checked, so a null or unmapped source
            // still yields a new, unfilled TTarget.
            TTarget TARGET = (TTarget)System.Activator.CreateInstance(typeof(TTarget));
            if (_SOURCE != null)
            {
                // The lookup uses the runtime type of the source, not TTarget, so the properties
                // set are the ones registered for that source type.
                var ctm = ModelMap[_SOURCE.GetType()];
                if (ctm != null && TARGET != null)
                {
                    foreach (var k in ctm.Keys)
                    {
                        ctm[k].Target.SetValue(TARGET, ctm[k].Source.GetValue(_SOURCE), null);
                    }
                }
            }
            return TARGET;
        }

        public static TTarget Convert<TTarget, TSource>(Object _SOURCE)
        {
            TTarget TARGET = (TTarget)System.Activator.CreateInstance(typeof(TTarget));
            // Requires an exact type match, so a subclass of TSource is not copied and the caller
            // gets a fresh TTarget with default values.
            if (_SOURCE != null && typeof(TSource) == _SOURCE.GetType())
            {
                var ctm = ModelMap[_SOURCE.GetType()];
                if (ctm != null && TARGET != null)
                {
                    foreach (var k in ctm.Keys)
                    {
                        ctm[k].Target.SetValue(TARGET, ctm[k].Source.GetValue(_SOURCE), null);
                    }
                }
            }
            return TARGET;
        }

        /// <summary>
        /// A null sequence gives an empty list. Otherwise the list holds one converted element per
        /// source item, in the same order.
        /// </summary>
        public static List<TTarget> Convert<TTarget, TSource>(IEnumerable<TSource> _SOURCELIST)
        {
            List<TTarget> list = new List<TTarget>();
            if (_SOURCELIST != null)
            {
                foreach (TSource SOURCE in _SOURCELIST)
                {
                    list.Add(Convert<TTarget, TSource>(SOURCE));
                }
            }
            return list;
        }

        /// <summary>
        /// TSource의 Property에 대응되는 Target Property를 반환
        /// </summary>
        public static PropertyInfo ConvertProperty<TSource>(String _SourcePropertyName)
        {
            // Only the type is checked. An unregistered property name falls through to the base
            // dictionary indexer, which throws KeyNotFoundException.
            if (!String.IsNullOrWhiteSpace(_SourcePropertyName) && ModelMap.ContainsKey(typeof(TSource)))
            {
                // Returns the property on the counterpart type, such as the db property paired
                // with a model property name.
                return ModelMap[typeof(TSource)][_SourcePropertyName].Target;
            }
            return null;
        }
    }

    #region ** Point & Margin**
    /// <summary>
    /// Mutable value type: the Offset methods change only the copy they are called on, so calling
    /// them on a value returned from a property leaves the stored margin unchanged.
    /// </summary>
    public struct MARGIN
    {
        private int m_Left;													// Margin Left
        private int m_Top;													// Margin Top
        private int m_Right;												// Margin Right
        private int m_Bottom;												// Margin Bottom

        public int Left																// Margin Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }
        public int Top																// Margin Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }
        public int Right															// Margin Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }
        public int Bottom															// Margin Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }
        /// <summary>
        /// Horizontal total of both sides, e.g. MARGIN(2, 3) has Width 4 and Height 6.
        /// </summary>
        public int Width															// 마진의 폭
        {
            get { return (m_Left + m_Right); }
        }
        public int Height															// 마진의 높이
        {
            get { return (m_Top + m_Bottom); }
        }
        public System.Drawing.Size Size												// 마진의 크기
        {
            get { return new System.Drawing.Size(m_Left + m_Right, m_Top + m_Bottom); }
        }
        private static MARGIN m_Empty = new MARGIN(0, 0, 0, 0);
        public static MARGIN Empty													// Empty Margin
        {
            get { return m_Empty; }
        }

        public MARGIN(int _Left, int t, int r, int b)									// Constructor
        {
            m_Left = _Left;
            m_Top = t;
            m_Right = r;
            m_Bottom = b;
        }

        /// <summary>
        /// Uses nWidth for both left and right and nHeight for both top and bottom, so Width is
        /// twice nWidth.
        /// </summary>
        public MARGIN(int nWidth, int nHeight)										// Constructor
        {
            m_Left = nWidth;
            m_Top = nHeight;
            m_Right = nWidth;
            m_Bottom = nHeight;
        }

        public MARGIN(int nSize)													// Constructor
        {
            m_Left = nSize;
            m_Top = nSize;
            m_Right = nSize;
            m_Bottom = nSize;
        }

        /// <summary>
        /// Returns fixed text, whatever the four sides hold.
        /// </summary>
        public override string ToString()
        {
            return "Modified";
        }
        public static MARGIN FromLTRB(int nLeft, int _Top, int _Right, int _Bottom)	// Conversion from Left, Top, Right, Bottom..
        {
            return new MARGIN(nLeft, _Top, _Right, _Bottom);
        }
        public override bool Equals(object obj)
        {
            // Defers to the struct's default field-by-field comparison, which matches the ==
            // operator below for two MARGIN values.
            return base.Equals(obj);
        }
        public override int GetHashCode()											// Hashcode service required for using Collection.
        {
            return base.GetHashCode();
        }
        public static bool operator ==(MARGIN rMargin1, MARGIN rMargin2)			// MARGIN equal operator.
        {
            return rMargin1.m_Left == rMargin2.m_Left && rMargin1.m_Top == rMargin2.m_Top
                && rMargin1.m_Right == rMargin2.m_Right && rMargin1.m_Bottom == rMargin2.m_Bottom;
        }
        public static bool operator !=(MARGIN rMargin1, MARGIN rMargin2)			// MARGIN not equal operator.
        {
            return !(rMargin1 == rMargin2);
        }

        /// <summary>
        /// Adds the same amount to all four sides, so Width and Height each grow by twice the
        /// offset.
        /// </summary>
        public void Offset(int offset)
        {
            m_Left += offset;
            m_Top += offset;
            m_Right += offset;
            m_Bottom += offset;
        }
        public void Offset(int nL, int nT, int nR, int nB)							// MARGIN Offset.
        {
            m_Left += nL;
            m_Top += nT;
            m_Right += nR;
            m_Bottom += nB;
        }
        public void Offset(MARGIN rMargins)											// MARGIN Offset.
        {
            m_Left += rMargins.m_Left;
            m_Top += rMargins.m_Top;
            m_Right += rMargins.m_Right;
            m_Bottom += rMargins.m_Bottom;
        }

        /// <summary>
        /// Equal to comparing against Empty with ==.
        /// </summary>
        public bool IsEmpty()														// MARGIN Empty status 
        {
            return m_Left == 0 && m_Top == 0 && m_Right == 0 && m_Bottom == 0;
        }
    }

    // Point를 memory에서 표현하는 Class.
    // Point = Vector(x,y) - 좌표가 아닌 위치..

    public struct POINT
    {
        internal int m_X;
        internal int m_Y;

        /// <summary>
        /// Also serves as the width when a POINT is converted to System.Drawing.Size.
        /// </summary>
        public int X        // 좌표값을 추상화한 Property로 원래는 Vector를 이용하지만, POINT Instance자체가 Vector임.
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public int Y        // 좌표값을 추상화한 Property
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        private static readonly POINT m_EMPTY = new POINT(0, 0);
        public static POINT Empty
        {
            get { return m_EMPTY; }
        }

        public POINT(int _X, int _Y)
        {
            m_X = _X;
            m_Y = _Y;
        }

        public POINT(POINT _POINT)
        {
            m_X = _POINT.m_X;
            m_Y = _POINT.m_Y;
        }

        public POINT(System.Drawing.Point _Point)
        {
            m_X = _Point.X;
            m_Y = _Point.Y;
        }
        public POINT(System.Drawing.Size _Size)
        {
            m_X = _Size.Width;
            m_Y = _Size.Height;
        }
        /// <summary>
        /// X becomes Width and Y becomes Height, so a POINT can be used anywhere a Size is expected
        /// without a cast.
        /// </summary>
        public static implicit operator System.Drawing.Size(POINT p1)
        {
            return new System.Drawing.Size(p1.m_X, p1.m_Y);
        }
        public static implicit operator POINT(System.Drawing.Size s)
        {
            return new POINT(s.Width, s.Height);
        }
        public static implicit operator System.Drawing.Point(POINT p1)
        {
            return new System.Drawing.Point(p1.m_X, p1.m_Y);
        }
        public static implicit operator POINT(System.Drawing.Point p1)
        {
            return new POINT(p1.X, p1.Y);
        }
        public override bool Equals(object obj)													// Object(boxed value)비교
        {
            if (obj is POINT)
            {
                POINT p = (POINT)obj;
                return this.m_X == p.m_X && this.m_Y == p.m_Y;
            }
            return false;
        }
        public override int GetHashCode()														// 해시코드 제공
        {
            // XOR of the coordinates: equal points always hash alike, but (1, 2) and (2, 1)
            // collide too.
            return this.m_X ^ this.m_Y;
        }
        public static bool operator ==(POINT p1, POINT p2)										// POINT 비교(Equality)
        {
            return p1.m_X == p2.m_X && p1.m_Y == p2.m_Y;
        }
        /// <summary>
        /// The right-hand Point or Size type picks the overload, so these comparisons work without
        /// conversion.
        /// </summary>
        public static bool operator ==(POINT p1, System.Drawing.Point p2)						// System.Drawing.Point 비교(Equality)
        {
            return p1.m_X == p2.X && p1.m_Y == p2.Y;
        }
        public static bool operator ==(POINT p1, System.Drawing.Size s)							// System.Drawing.Size 비교(Equality)
        {
            return p1.m_X == s.Width && p1.m_Y == s.Height;
        }
        public static bool operator !=(POINT p1, POINT p2)										// POINT 비교(Inequality)
        {
            return p1.m_X != p2.m_X || p1.m_Y != p2.m_Y;
        }
        public static bool operator !=(POINT p1, System.Drawing.Point p2)						// System.Drawing.Point 비교(Inequality)
        {
            return p1.m_X != p2.X || p1.m_Y != p2.Y;
        }
        public static bool operator !=(POINT p1, System.Drawing.Size s)							// System.Drawing.Size 비교(Inequality)
        {
            return p1.m_X != s.Width || p1.m_Y != s.Height;
        }
        public static POINT operator +(POINT p1, POINT p2)										// POINT+POINT
        {
            return new POINT(p1.m_X + p2.m_X, p1.m_Y + p2.m_Y);
        }
        public static POINT operator +(POINT p1, System.Drawing.Size p2)						// POINT+ System.Drawing.Size
        {
            return new POINT(p1.m_X + p2.Width, p1.m_Y + p2.Height);
        }
        public static POINT operator -(POINT p1, POINT p2)										// POINT-POINT
        {
            return new POINT(p1.m_X - p2.m_X, p1.m_Y - p2.m_Y);
        }
        public static POINT operator -(POINT p1, System.Drawing.Point p2)						// POINT-System.Drawing.Point
        {
            return new POINT(p1.m_X - p2.X, p1.m_Y - p2.Y);
        }
        /// <summary>
        /// Lets a System.Drawing.Point on the left be subtracted to give a POINT, e.g. Point(10,
        /// 10) minus POINT(3, 4) gives (7, 6).
        /// </summary>
        public static POINT operator -(System.Drawing.Point p1, POINT p2)						// System.Drawing.Point- POINT
        {
            return new POINT(p1.X - p2.m_X, p1.Y - p2.m_Y);
        }
        public static POINT operator -(POINT p1, System.Drawing.Size p2)						// POINT-System.Drawing.Size
        {
            return new POINT(p1.m_X - p2.Width, p1.m_Y - p2.Height);
        }
        public bool IsEmpty																		// POINT Empty 상태 확인.
        {
            get { return this.m_X == 0 && this.m_Y == 0; }
        }

        /// <summary>
        /// Rounds each coordinate toward zero to a multiple of the grid: 17 with grid 5 gives 15,
        /// while -7 gives -5, because % keeps the sign of the dividend. A zero grid size throws
        /// DivideByZeroException. Changes this instance and also returns a copy of it.
        /// </summary>
        public POINT Snap(System.Drawing.Size sizGrid)											// Grid Size
        {
            this.m_X -= this.m_X % sizGrid.Width;
            this.m_Y -= this.m_Y % sizGrid.Height;
            return this;
        }
        /// <summary>
        /// Same rule with separate X and Y steps, e.g. (23, 9) snapped with (10, 4) gives (20, 8).
        /// </summary>
        public POINT Snap(int nX, int nY)														// Grid Point
        {
            this.m_X -= this.m_X % nX;
            this.m_Y -= this.m_Y % nY;
            return this;
        }
        public void Offset(int nDx, int nDy)													// OffSet X,Y
        {
            this.m_X += nDx;
            this.m_Y += nDy;
        }
        public void Offset(POINT p1)															// OffSet POINT
        {
            this.m_X += p1.m_X;
            this.m_Y += p1.m_Y;
        }
        public void Offset(int nDelta)															// OffSet Delta
        {
            this.m_X += nDelta;
            this.m_Y += nDelta;
        }
        /// <summary>
        /// Math.Round's default rounds halves to the even integer: X = 5 with ratio 0.5 gives 2.5
        /// and then 2, while X = 7 gives 3.5 and then 4.
        /// </summary>
        public void Scale(double fRatio)														// POINT크기를 Ratio에 맞춰 Scale한다..
        {
            this.m_X = (int)System.Math.Round(this.m_X * fRatio);
            this.m_Y = (int)System.Math.Round(this.m_Y * fRatio);
        }
    }
    #endregion
}
