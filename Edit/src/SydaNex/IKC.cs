/*
 * Declares managed views of native COM interfaces, plus the enums and point structs they exchange,
 * so that code can drive a native model, its sections, items, shapes and drawing through runtime
 * callable wrappers. Each interface is IUnknown-based, so calls go by vtable slot. Member order
 * and signatures must therefore match the native declaration exactly. Casting a COM object to one
 * of these types runs QueryInterface with that type's Guid. Without PreserveSig, each native
 * method returns an HRESULT that the runtime turns into an exception on failure, and the declared
 * return type is the final retval parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace SydaNex
{
	/// <summary>
	/// Members take implicit consecutive values starting at eObjTypeNULL = 0, and that int is what
	/// AddNewItem and Create receive. Inserting or reordering a member shifts every later value and
	/// breaks the ordinals noted beside some members.
	/// </summary>
	public enum EObjectType
	{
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
	/// <summary>
	/// Values run from ePoints = 0 to eDrawPrimitiveUnknown = 10, so eTriangles is 4. IDraw.Begin
	/// passes that number to the native side as an int.
	/// </summary>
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
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct DIPoint
	{
		/// <summary>
		/// ByValArray with SizeConst 3 lays the three doubles inline in the native struct. The
		/// array must hold exactly three elements, because the marshaler rejects an embedded array
		/// whose length differs from the declared size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public double[] x;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DIVect
	{
		/// <summary>
		/// Same inline layout and length rule as DIPoint. LineInf takes it as the direction
		/// argument next to a DIPoint origin.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public double[] v;
	}

	/// <summary>
	/// Begin, Vertex and end are matched to native methods only by slot position, never by name.
	/// Renaming the lowercase end is harmless, but reordering these members is not.
	/// </summary>
	[ComImport, Guid("FE0F1E9B-73DA-4AC5-9A6D-758BEE9A5B94"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDraw
	{
		void Begin(EDrawPrimitive mode);
		void end();
		void Vertex(double x, double y, double z);
	}
	[ComImport, Guid("46F86BAC-A9BD-467B-A3B0-C5B94D106C84"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IView
	{
		void Update();
	}

	/// <summary>
	/// GetSectionType returns a BSTR, which the marshaler copies into a string and then frees.
	/// SetName instead sends an ANSI null-terminated LPStr, unlike IItem.SetName, which sends a
	/// BSTR, so the two must not be swapped.
	/// </summary>
	[ComImport, Guid("A66D0B80-9A5A-4FCE-835F-F3E0619DE947"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISection
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSectionType();
		void SetName([MarshalAs(UnmanagedType.LPStr), In] string szName);
		void SetGeomResolution(int nMinSimplexPerDim);
		int GetChildCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetChild(int Index);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetParent();
	}
	/// <summary>
	/// Elements cross as raw IUnknown pointers. An object returned by GetAt must be cast to a typed
	/// interface, which triggers QueryInterface.
	/// </summary>
	[ComImport, Guid("87A89B4E-86EE-421D-AC6E-727D8984AC82"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IArray
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetAt(int Index);
		void InsertAt(int indexAt, [MarshalAs(UnmanagedType.IUnknown)] object pIUnkn);
		void RemoveAt(int Index);
		int Find([MarshalAs(UnmanagedType.IUnknown)] object pIUnkn);
	}
	
	/// <summary>
	/// Unlike IArray, values cross as VARIANTs (UnmanagedType.Struct), so GetAt returns whatever
	/// boxed value a VARIANT can hold. InsertAt takes its value by reference, as a VARIANT pointer.
	/// </summary>
	[ComImport, Guid("183F9350-6DE4-4546-8117-0E0E81242D26"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IArray2
	{
		int GetCount();
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAt(int Index);
		void InsertAt(int indexAt, [MarshalAs(UnmanagedType.Struct)] ref object val);

		void RemoveAt(int Index);
	}

	/// <summary>
	/// The three out doubles of GetOrigin map to native double pointers that the callee fills.
	/// Rotate takes seven doubles, a different slot layout from the four of IFrame2.Rotate.
	/// </summary>
	[ComImport, Guid("85E08141-728D-4C19-B648-AFCD5EE1EFF1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface I3DObject
	{
		void GetOrigin(out double x, out double y, out double z);
		void SetOrigin(double x, double y, double z);
		void Translate(double Vx, double Vy, double vz);
		void Rotate(double dAng, double XAxis, double YAxis, double ZAxis, double vxDirAxis, double vyDirAxis, double vzDirAxis);
	}

	[ComImport, Guid("6B0C8DF3-2B3E-47BC-B0C3-A882A7C033E7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IModel
	{
        int GetSectionCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ISection GetSection(int Index);
	}
    /// <summary>
    /// Mixes ISection and IItem handles: AddNewItem turns an EObjectType value into a new IItem,
    /// while SetCurrentObject, FindSection and AddCopy work on sections.
    /// </summary>
    [ComImport, Guid("DF1A18A9-BCB4-4789-AD84-9D4BB415FA04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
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

    /// <summary>
    /// bool parameters and returns here and in the other interfaces carry no MarshalAs, so COM
    /// interop marshals them as two-byte VARIANT_BOOL values.
    /// </summary>
    [ComImport, Guid("6648CD85-98E6-41D2-B898-018098488C31"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISection2
	{
		bool GetFrameVisibleFlag();
		void SetFrameVisible(bool bVisible);
		void Show(bool Show, bool includeChildren, bool childrenOnly);
	}

	[ComImport, Guid("C9F06650-B713-49DC-9FFF-354D04E2ACBC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IView2
	{
		void ShowHideAll(bool Show);
		void GoTo([MarshalAs(UnmanagedType.Interface)] IItem iObject);
	}

	/// <summary>
	/// AddTail takes any object and passes its IUnknown pointer rather than a managed value.
	/// </summary>
	[ComImport, Guid("49D0DFF6-ECC5-4A6E-8A8C-D72FE1B853C4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IListUnkn_KC64
	{
		void AddTail([MarshalAs(UnmanagedType.IUnknown)] object item);
		void RemoveAll();
	}

	/// <summary>
	/// GetProperty takes an ANSI LPStr name and returns a bare IUnknown for the caller to cast.
	/// IPropertyArray2 has the same member under another Guid, so the interface a cast reaches
	/// depends only on which Guid the object answers in QueryInterface.
	/// </summary>
	[ComImport, Guid("CB17987A-02DA-4DA5-A4DF-181EC765CBD4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPropertyArray
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetProperty([MarshalAs(UnmanagedType.LPStr), In] string szPropertyName);
	}

	/// <summary>
	/// Create takes the same EObjectType values as IModel2.AddNewItem but returns an untyped
	/// IUnknown that must be cast before use.
	/// </summary>
	[ComImport, Guid("CB56DAAC-0DDE-4D62-8367-9722582281F5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDIObjGenerator
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Create(EObjectType eType);
	}

	/// <summary>
	/// Each method builds one shape and hands it back as an ISection. DIPoint and DIVect arguments
	/// go by reference, so their arrays must already have three elements.
	/// </summary>
	[ComImport, Guid("B43E05CD-8C3F-4D11-B75A-217522CBE50B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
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
	
    /// <summary>
    /// GetTypeName takes an int type ID, such as the one GetTypeID returns, and gives back a BSTR.
    /// </summary>
    [ComImport, Guid("43F27117-E934-49DF-A920-2F778FB1C83E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITypeBasic_KC
	{
		int GetTypeID();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTypeName(int typeID);
	};
	/// <summary>
	/// Add marks P as [In], so any change the callee makes to the point is not copied back. Close
	/// returns the result as an IKO_TopoDS_Wire.
	/// </summary>
	[ComImport, Guid("2B870910-533F-415A-964C-8E6C0BD0FA44"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKO_BRepBuilderAPI_MakePolygon
	{
		void Add([In] ref DIPoint P);
		[return:MarshalAs(UnmanagedType.Interface)]
		IKO_TopoDS_Wire Close(bool addToModel);

	};

	/// <summary>
	/// Every string here crosses as a BSTR, so the marshaler frees the native strings from GetName
	/// and GetLayerName after copying them.
	/// </summary>
	[ComImport, Guid("0C3E5F1A-6B2D-4E8A-9C47-2F1D8B6A3E51"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IItem
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName();
		/// <summary>
		/// Returns false, and keeps the old name, when the model refuses the new one.
		/// </summary>
		bool SetName([MarshalAs(UnmanagedType.BStr)] string szName);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLayerName();
		bool IsVisible();
		void Show(bool Show);
		/// <summary>
		/// True for the model's current object.
		/// </summary>
		bool IsSelected();
		/// <summary>
		/// Null at the top level of the model.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		IItem GetParent();
	}

	[ComImport, Guid("5D8A2C7E-1F4B-4A93-B6E0-7C2E9D4F1A38"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFrame
	{
		void ResetOrientation();
	}

	/// <summary>
	/// Moves and turns the frame along its own axes.
	/// </summary>
	[ComImport, Guid("8E1B4F6C-3A7D-4C25-A9E8-1B6F3D5C7E92"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFrame2
	{
		void Translate(double Vx, double Vy, double Vz);
		void Rotate(double dAng, double vxDirAxis, double vyDirAxis, double vzDirAxis);
	}

	[ComImport, Guid("A4F7C2D9-5E1B-4F8A-8D36-9C2B7E4A1F65"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IModelEx
	{
		void SetPersistModified(bool bModified);
	}

	/// <summary>
	/// Both DIPoint arguments are out, so the marshaler builds each one, arrays included, from the
	/// native struct after the call, and callers need not preallocate them.
	/// </summary>
	[ComImport, Guid("F2B8D5A1-7C3E-4B96-A1D4-6E8F2C9B5A73"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMetrics64
	{
		/// <summary>
		/// The lowest and the highest corner of the box around the model.
		/// </summary>
		void GetDimensions(out DIPoint pMin, out DIPoint pMax);
	}

	[ComImport, Guid("3B9E6A4D-2C8F-4D17-B5A2-8F4C1E7D9B26"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPropertyArray2
	{
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetProperty([MarshalAs(UnmanagedType.LPStr), In] string szPropertyName);
	}

	/// <summary>
	/// Subtract receives the other section as an interface pointer.
	/// </summary>
	[ComImport, Guid("7D4A1E8B-9F2C-4A65-8B3D-5E9A2F6C4D17"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IBoolSection
	{
		void Subtract([MarshalAs(UnmanagedType.Interface)] ISection iObject);
	}

	[ComImport, Guid("E6C3A9F2-4B7D-4E18-9A5C-3D8B6F1E2A94"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKCContext
	{
		bool GetBoolParam(int paramID);
	}

	/// <summary>
	/// Declares no members, so an IKO_Model reference only shows the object answered QueryInterface
	/// for this Guid. Any work on it goes through casts to other interfaces.
	/// </summary>
	[ComImport, Guid("9A5F2D7C-6E3B-4C81-B4F9-2A7E5C8D3B16"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKO_Model
	{
	}

	/// <summary>
	/// Same empty-handle pattern; IKO_BRepBuilderAPI_MakePolygon.Close returns this type.
	/// </summary>
	[ComImport, Guid("1F7C4B9E-8D2A-4E56-A3C8-7B1D9E5F2C48"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKO_TopoDS_Wire
	{
	}
}
