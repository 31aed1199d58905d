using System;
using System.Runtime.InteropServices;

namespace SydaNex
{
	/// <summary>
	/// TypeIdentifier enables type equivalence. The GUID and the name string must match the other
	/// side exactly, or the types are treated as distinct.
	/// </summary>
	[TypeIdentifier("1745c8e0-4e27-4790-80ce-9de4eafd8d87","SydaNex.EObjectType")]
	public enum EObjectType
	{
		/// <summary>
		/// Values are passed to native code as their integer position, starting at 0 here. The
		/// trailing index comments rely on that, so never reorder entries or insert them mid-list;
		/// add new ones only at the end.
		/// </summary>
		eObjTypeNULL,
		eObjTypeLine,
		eObjTypeMeshSection,
		eObjType3DSGenerator,
		eObjTypeSORGenerator,
		eObjTypeModelGenerator,
		eObjTypeFrame,
		eObjType3DPoint,		//7
		eObjTypePointSet,
		eObjTypeLineStrip,
		eObjTypePlane,
		eObjTypeBox,			//11
		eObjTypeArc,
		eObjTypeFreeFormCurve,
		eObjTypeArcSplineCurve,
		eObjTypePipeSection,	//15
		eObjTypeNumericArray,
		eObjTypeCircle,			//17
		eObjTypeBRepSection, 	//18
		eObjTypePathCollisionDetector,
		eObjTypeMove,			//20
		eObjType3DS,
		eObjTypeSOR,
		eObjTypeGraphicItem,
		eObjTypeCutEffect,
		eObjTypeMeasurement,
		eObjTypeLineSection,	//26
		eObjTypeEllipse,
		eObjTypeRay,			//28
		eObjTypeArray,
		eObjTypeSectionOCC,
		eObjTypeESPAlgorithm, 	//31
		eObjTypeLabel3D,
		eObjTypeViewPoint,		//33
		eObjTypeSceneItemMeasurement,
		eObjTypeSceneItemAngleAnnotation,
		eObjTypeOverlay,
		eObjTypeListUnkn,		//37
		eObjTypeLabelSection,
		eObjTypeBRepTextSection,
		eObjTypeBRepCharSection,
		eObjTypeSmartLabel,
		eObjTypeMesh,
		eObjTypeSphere,			//43
		eObjTypePrizmInfinite,
		eObjTypeArcLineStrip,
		
	}
	[TypeIdentifier("1745c8e0-4e27-4790-80ce-9de4eafd8d87","SydaNex.EDrawPrimitive")]
	public enum EDrawPrimitive
	{
		ePoints,
		eLines,
		eLineLoop,
		eLineStrip,
		eTriangles,
		eTriangleStrip,
		eTriangleFan,
		eQuads,
		eQuadStrip,
		ePolygon,
		eDrawPrimitiveUnknown
	};
	/// <summary>
	/// Pack = 8 keeps the doubles aligned as the native struct expects.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("1745c8e0-4e27-4790-80ce-9de4eafd8d87","SydaNex.DIPoint")]
	public struct DIPoint
	{
		/// <summary>
		/// This marshals as three inline doubles (24 bytes), not as a pointer. The array must be
		/// allocated with exactly three elements before the struct is passed.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public double[] x;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("1745c8e0-4e27-4790-80ce-9de4eafd8d87","SydaNex.DIVect")]
    public struct DIVect
	{
		/// <summary>
		/// Same inline three-double layout as DIPoint. Allocate v with three elements before
		/// passing it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public double[] v;
	}

	/// <summary>
	/// Each IUnknown-based interface here maps its methods to vtable slots in declaration order.
	/// Reordering, inserting or removing a method makes calls land on the wrong native function.
	/// </summary>
	[ComImport, Guid("FE0F1E9B-73DA-4AC5-9A6D-758BEE9A5B94"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IDraw
	{
		/// <summary>
		/// Calls go in Begin, Vertex..., end order. The mode decides how the vertices that follow
		/// are grouped.
		/// </summary>
		void Begin(EDrawPrimitive mode);
		void end();
		void Vertex(double x, double y, double z);
	}
	[ComImport, Guid("46F86BAC-A9BD-467B-A3B0-C5B94D106C84"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IView
	{
		void Update();
	}

	[ComImport, Guid("A66D0B80-9A5A-4FCE-835F-F3E0619DE947"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface ISection
	{
		/// <summary>
		/// This is a BSTR, so the marshaler frees the native string after copying it into the
		/// managed result.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSectionType();
		/// <summary>
		/// The name is converted to a null-terminated ANSI string in the current code page.
		/// Characters outside that code page do not survive the conversion.
		/// </summary>
		void SetName([MarshalAs(UnmanagedType.LPStr), In] string szName);
		void SetGeomResolution(int nMinSimplexPerDim);
		int GetChildCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetChild(int Index);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetParent();
	}
	[ComImport, Guid("87A89B4E-86EE-421D-AC6E-727D8984AC82"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IArray
	{
		/// <summary>
		/// The element comes back as a raw IUnknown. Cast it to the interface you need, since the
		/// cast triggers QueryInterface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetAt(int Index);
		void InsertAt(int indexAt, [MarshalAs(UnmanagedType.IUnknown)] object pIUnkn);
		void RemoveAt(int Index);
		int Find([MarshalAs(UnmanagedType.IUnknown)] object pIUnkn);
	}
	
	[ComImport, Guid("183F9350-6DE4-4546-8117-0E0E81242D26"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IArray2
	{
		int GetCount();
		/// <summary>
		/// Struct here means a VARIANT. The returned object is whatever the VARIANT held, such as a
		/// boxed number or a COM object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAt(int Index);
		/// <summary>
		/// The value is passed as a VARIANT by reference, so the callee can change it.
		/// </summary>
		void InsertAt(int indexAt, [MarshalAs(UnmanagedType.Struct)] ref object val);

		void RemoveAt(int Index);
	}

	[ComImport, Guid("85E08141-728D-4C19-B648-AFCD5EE1EFF1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface I3DObject
	{
		void GetOrigin(out double x, out double y, out double z);
		void SetOrigin(double x, double y, double z);
		void Translate(double Vx, double Vy, double vz);
		void Rotate(double dAng, double XAxis, double YAxis, double ZAxis, double vxDirAxis, double vyDirAxis, double vzDirAxis);
	}

	[ComImport, Guid("6B0C8DF3-2B3E-47BC-B0C3-A882A7C033E7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IModel
	{
        int GetSectionCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetSection(int Index);
	}
    [ComImport, Guid("DF1A18A9-BCB4-4789-AD84-9D4BB415FA04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
    public interface IModel2
    {
		[return:MarshalAs(UnmanagedType.Interface)]
		ISection GetCurrentObject();
        void SetCurrentObject([MarshalAs(UnmanagedType.Interface)] ISection iObject);
		[return: MarshalAs(UnmanagedType.Interface)]
        IItem AddNewItem(EObjectType eType);
        void Remove([MarshalAs(UnmanagedType.Interface)] IItem item);
		[return: MarshalAs(UnmanagedType.Interface)]
		IItem GetSceneItem(int Index);
        int FindSection([MarshalAs(UnmanagedType.Interface)] ISection iObject, bool searchChildren);
        void Detach([MarshalAs(UnmanagedType.Interface)] IItem item);
        void JoinCurrentSection([MarshalAs(UnmanagedType.Interface)] ISection iObjectTo, bool changeCurrent);
        void JoinToCurrent([MarshalAs(UnmanagedType.Interface)] IItem IItem, bool newItem);
        [return:MarshalAs(UnmanagedType.Interface)]
        ISection AddCopy([MarshalAs(UnmanagedType.Interface)] ISection obj);
    }

    [ComImport, Guid("6648CD85-98E6-41D2-B898-018098488C31"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface ISection2
	{
		/// <summary>
		/// On COM interfaces, bool marshals as VARIANT_BOOL by default. Native code must use that
		/// type, not a 4-byte BOOL.
		/// </summary>
		bool GetFrameVisibleFlag();
		void SetFrameVisible(bool bVisible);
		void Show(bool Show, bool includeChildren, bool childrenOnly);
	}

	[ComImport, Guid("C9F06650-B713-49DC-9FFF-354D04E2ACBC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IView2
	{
		void ShowHideAll(bool Show);
		void GoTo([MarshalAs(UnmanagedType.Interface)] IItem iObject);
	}

	[ComImport, Guid("49D0DFF6-ECC5-4A6E-8A8C-D72FE1B853C4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IListUnkn_KC64
	{
		void AddTail([MarshalAs(UnmanagedType.IUnknown)] object item);
		void RemoveAll();
	}

	[ComImport, Guid("CB17987A-02DA-4DA5-A4DF-181EC765CBD4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IPropertyArray
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetProperty([MarshalAs(UnmanagedType.LPStr), In] string szPropertyName);
	}

	[ComImport, Guid("CB56DAAC-0DDE-4D62-8367-9722582281F5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IDIObjGenerator
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Create(EObjectType eType);
	}

	[ComImport, Guid("B43E05CD-8C3F-4D11-B75A-217522CBE50B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IStdShape
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Cylinder(double baseRadius, double topRadius, double height);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Disk(double innerRadius, double outerRadius);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Sphere(double radius);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Box(double width, double height, double Length);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Torus(double radius, double radiusTube);
		/// <summary>
		/// Each point is passed by reference to its 24-byte inline block, so each x array needs
		/// three elements.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Triangle(ref DIPoint pt0, ref DIPoint pt1, ref DIPoint pt2);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection line(ref DIPoint pt0, ref DIPoint pt1);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Circle(double radius);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection LineInf(ref DIPoint origin, ref DIVect direction, bool ray);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection Ellipse(double A, double B);
	}
	
    [ComImport, Guid("43F27117-E934-49DF-A920-2F778FB1C83E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface ITypeBasic_KC
	{
		int GetTypeID();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTypeName(int typeID);
	};
	[ComImport, Guid("2B870910-533F-415A-964C-8E6C0BD0FA44"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
	public interface IKO_BRepBuilderAPI_MakePolygon
	{
		/// <summary>
		/// P is passed by reference as input only. Its array must still hold three elements.
		/// </summary>
		void Add([In] ref DIPoint P);
		[return:MarshalAs(UnmanagedType.Interface)]
		IKO_TopoDS_Wire Close(bool addToModel);

	};
}
