// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Linq;
using System.Threading;

namespace BradaTo.SDK
{
	/** AshapeObject is the base object of a point, line or polygon.

	**Example**

	The following snippet loads a shape object from file and iterates through
	the contained polygons.


	@include shapefile_component_loadfile.cpp

	When writing own shape files, the example of ShapeObject::Add(Polygon3D polyLine) applies.

	**/
	public class ShapeObject
	{
		/// <summary>Get the shape index of this component, i.e. along file order.</summary>
		public int GetShapeObjectIndex()
		{
			// The index follows file order and is the row used in ShapeDB and ShapeWriter lookups.
			int aRes = Djinee.ShapeObject_GetShapeObjectIndex(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Get the shape type of this component.</summary>
		public ShapeObjectType GetShapeObjectType()
		{
			// The native code is cast to the enum unchecked.
			int aRes = Djinee.ShapeObject_GetShapeObjectType(instance);
			ShapeObjectType ret = (ShapeObjectType) aRes;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Return the geometry.</summary>
		public ShapeGeometry GetShapeGeometry()
		{
			System.IntPtr aRes = Djinee.ShapeObject_GetShapeGeometry(instance);
			// A fresh wrapper is made each call; a zero pointer gives null.
			ShapeGeometry ret = (System.IntPtr.Zero != aRes) ? new ShapeGeometry(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Add a polygon to this shape object.</summary>
		public void Add(Polygon2D polygon)
		{
			// Unlike ShapeWriter.Append, null is not handled: a null argument throws when its
			// pointer is read.
			System.IntPtr applyCppInstanceVar0 = polygon.instance;
			Djinee.ShapeObject_Add_Polygon2D(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(polygon);
		}

		/// <summary>Add a polymesh to this shape object.</summary>
		public void Add(PolyMesh2D polyMesh)
		{
			// A null polyMesh throws here before reaching native code.
			System.IntPtr applyCppInstanceVar0 = polyMesh.instance;
			Djinee.ShapeObject_Add_PolyMesh2D(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(polyMesh);
		}

		/// <summary>Add a polygon to this shape object.</summary>
		public void Add(Polyline2D polyLine)
		{
			// A null polyLine throws when its pointer is read.
			System.IntPtr applyCppInstanceVar0 = polyLine.instance;
			Djinee.ShapeObject_Add_Polyline2D(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(polyLine);
		}

		/// <summary>Add a polygon to this shape object.</summary>
		public void Add(Polygon3D polyLine)
		{
			// A 3D polygon; a null argument throws.
			System.IntPtr applyCppInstanceVar0 = polyLine.instance;
			Djinee.ShapeObject_Add_Polygon3D(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(polyLine);
		}

		/// <summary>Add a polygon to this shape object.</summary>
		public void Add(Polyline3D polyLine)
		{
			// A 3D polyline; a null argument throws.
			System.IntPtr applyCppInstanceVar0 = polyLine.instance;
			Djinee.ShapeObject_Add_Polyline3D(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(polyLine);
		}

		/// <summary>Add a point to this shape object.</summary>
		public void Add(PointD2 point)
		{
			// A null point throws when its pointer is read.
			System.IntPtr applyCppInstanceVar0 = point.instance;
			Djinee.ShapeObject_Add_PointD2(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(point);
		}

		/// <summary>Add a point to this shape object.</summary>
		public void Add(PointD3 point)
		{
			// A 3D point; a null argument throws.
			System.IntPtr applyCppInstanceVar0 = point.instance;
			Djinee.ShapeObject_Add_PointD3(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(point);
		}

		/// <summary>Add a shape geometry to this shape object.</summary>
		public void Add(ShapeGeometry shapeGeometry)
		{
			// A null geometry throws when its pointer is read.
			System.IntPtr applyCppInstanceVar0 = shapeGeometry.instance;
			Djinee.ShapeObject_Add_ShapeGeometry(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(shapeGeometry);
		}

		/// <summary>Shared UUID based factory.</summary>
		public static ShapeObjectFactory Factory {
			get {
				// Double-checked lazy singleton; the unlocked read is the fast path.
				ShapeObjectFactory aRes = factoryInstance;
				if (null == aRes) {
					locker.EnterWriteLock();
					// Checked again under the lock to avoid creating two factories.
					if (null == factoryInstance) {
						factoryInstance = new ShapeObjectFactory();
					}
					aRes = factoryInstance;
					locker.ExitWriteLock();
				}
				return aRes;
			}
		}

		// Internal members
		// Each Phi obect keeps native instance reference, provides construction
		// from native pointer and class release method on finalization.
		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// Wrapper owns one native reference, freed once by the finalizer.
		/// </summary>
		internal ShapeObject(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
		~ShapeObject() {
			if (System.IntPtr.Zero != instance) {
				Djinee.ShapeObject_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		// Static-local interface.
		// Reader-Writer lock protected singleton instances of the factory.
		private static ShapeObjectFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		/// <summary>Native factory implementation class.</summary>
		public class ShapeObjectFactory : DjineeFactory<ShapeObject> {
			/// <summary>Create a new and empty shape object.</summary>
			public ShapeObject Get()
			{
				// The native side may return zero, which becomes null.
				System.IntPtr aRes = Djinee.ShapeObject_Factory_Get();
				ShapeObject ret;
				if(System.IntPtr.Zero == aRes)
				{
					ret = null;
				}
				else
				{
					bool found = false;
					// Goes through the shared factory so one pointer maps to one managed wrapper.
					ret = ShapeObject.Factory.Get(out found, aRes);
					// Returned new instances have to be released because the factory retains them,
					// however we also need to clean up the ref we have to balance the implicit
					// ref that comes with a new instance.
					if(found)
					{
						Djinee.ShapeObject_Release(aRes);
					}
				}
				// Nothing needs KeepAlive here since no managed arguments were passed.
				return ret;
			}
			/// <summary>
			/// Called by the shared factory for pointers not yet wrapped.
			/// </summary>
			internal override ShapeObject CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new ShapeObject(native);
			}
		}
	}
}
