// Stand-in for the Vcl runtime's component: the managed face of one native object of the
// native package, made by class name (OpenVcl), with the properties its sub-objects and pins
// hang on, the storage of values set before the native object exists, and its release.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vcl
{
	// What a pin needs of the component it belongs to.
	public interface IPinContainer
	{
		IntPtr Get_Own_Handle();
	}

	// What a sub-object (VclProperty) needs of the component or property it belongs to.
	public interface IVclContainer : IPinContainer
	{
		bool Get_Has_Storage();
		void Add_VCL_Child( IDisposable child );
		void Remove_VCL_Child( IDisposable child );
	}

	public class VclComponent : Component, IVclContainer, ISupportInitialize
	{
		protected int m_InUpdate;
		protected int m_InLayerUpdate;
		protected bool m_FromDesignMode;

		IntPtr m_Handle;
		string m_VclName;
		bool m_Disposed;
		VclBinaryData m_InternalData;
		readonly List<IDisposable> m_Children = new List<IDisposable>();

		protected VclComponent( IContainer container, IComponent root, bool from_default )
		{
			m_FromDesignMode = ( root != null ) && ( root.Site != null ) && root.Site.DesignMode;
			if( container != null )
				container.Add( this );
		}

		// The native object; IntPtr.Zero until it is made.
		public virtual IntPtr Get_Own_Handle()
		{
			return m_Handle;
		}

		// Names the native class of the component and, when Create is set, makes its native object
		// with the component's [DefaultValue]s. The values kept in storage are flushed later, by
		// VCL_PopulateFromStorage, once the component's event dispatchers exist.
		protected void OpenVcl( string VclName, bool FormInitSection, bool Create, bool FromCopy )
		{
			m_VclName = VclName;
			if( Create && m_Handle == IntPtr.Zero )
			{
				m_Handle = SLHost.Create( VclName, GetType() );
				Engine.Engine.Created( this );
			}
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
		}

		public virtual void MakeVCLInstance( bool FromAddRange )
		{
		}

		public virtual bool Get_Has_Storage()
		{
			return false;
		}

		public virtual void VCL_PopulateStorage( bool InvalidateHandle )
		{
		}

		// Flushes the sub-objects' storage; the components' overrides flush their own first.
		public virtual void VCL_PopulateFromStorage()
		{
			foreach( IDisposable child in m_Children.ToArray() )
			{
				var property = child as VclProperty;
				if( property != null )
					property.VCL_PopulateFromStorage();
			}
		}

		public virtual void VCL_DestroyIntStorge()
		{
		}

		// The native class name of the component.
		public virtual string Get_Name()
		{
			return m_VclName;
		}

		public virtual int[] GetEnumsData()
		{
			return null;
		}

		public virtual void SetEnumsData( int[] enums, int start_index )
		{
		}

		public virtual void _VCL_RegisterPins()
		{
		}

		public virtual void _VCL_UnRegisterPins()
		{
		}

		public virtual VclBinaryData InternalData
		{
			get { return m_InternalData; }
			set { __VCL_SetBinaryDataProperty( value ); }
		}

		protected void __VCL_SetBinaryDataProperty( VclBinaryData value )
		{
			m_InternalData = value;
		}

		public void Add_VCL_Child( IDisposable child )
		{
			if( child != null && !m_Children.Contains( child ) )
				m_Children.Add( child );
		}

		public void Remove_VCL_Child( IDisposable child )
		{
			m_Children.Remove( child );
		}

		// Designer-made components (BeginInit/EndInit around their properties) get their native
		// object at EndInit; the values set in between are flushed to it.
		public void BeginInit()
		{
			m_InUpdate++;
		}

		public void EndInit()
		{
			if( m_InUpdate > 0 )
				m_InUpdate--;

			if( m_InUpdate == 0 && m_Handle == IntPtr.Zero && m_VclName != null )
			{
				MakeVCLInstance( true );
				VCL_PopulateFromStorage();
			}
		}

		// Releases the pins, sub-objects and event callbacks (in the components' overrides) and
		// then the native object.
		protected virtual void __INT_Disposed( bool disposing )
		{
			Engine.Engine.Destroyed( this );
			foreach( IDisposable child in m_Children.ToArray() )
				child.Dispose();

			m_Children.Clear();
			if( m_Handle != IntPtr.Zero )
				SLHost.SLHost_Free( m_Handle );

			m_Handle = IntPtr.Zero;
		}

		protected override void Dispose( bool disposing )
		{
			if( !m_Disposed )
			{
				m_Disposed = true;
				__INT_Disposed( disposing );
			}

			base.Dispose( disposing );
		}
	}
}
