// Stand-in for the Vcl runtime's sub-objects: a property of a component (or of another
// sub-object) that is a native object of its own (BiQuads, Trigger, BinMask ...), linked to its
// owner's native object under the property's name; the collections of such items; and the
// read-only lists of them that the native package hands out.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vcl
{
	public class VclProperty : IDisposable
	{
		IntPtr m_Handle;
		internal bool m_OwnsHandle;
		IVclContainer m_Container;
		string m_PropertyName;
		VclBinaryData m_InternalData;

		public static void DisposeElement<T>( ref T element ) where T : class, IDisposable
		{
			if( element != null )
				element.Dispose();

			element = null;
		}

		// A standalone sub-object: its values stay in its storage until it is copied into a component.
		public VclProperty()
		{
		}

		public VclProperty( IVclContainer container ) : this( container, (string)null )
		{
		}

		// The sub-object that a component's property holds: it gets a native object when its owner
		// has one, and the owner's native object keeps its handle under the property's name.
		public VclProperty( IVclContainer container, string property_name )
		{
			m_Container = container;
			m_PropertyName = property_name;
			if( container == null )
				return;

			container.Add_VCL_Child( this );
			IntPtr owner = container.Get_Own_Handle();
			if( owner == IntPtr.Zero )
				return;

			m_Handle = SLHost.Create( TGlobalMap.GetVclName( GetType() ), GetType() );
			m_OwnsHandle = true;
			if( property_name != null )
				SLHost.SLHost_SetInt( owner, property_name, (long)m_Handle );
		}

		// The copy of another sub-object (the subclasses copy its values).
		public VclProperty( IVclContainer container, string property_name, VclProperty other ) : this( container, property_name )
		{
		}

		// A view of a native object made elsewhere (an event's argument, a collection's item).
		public VclProperty( IVclContainer container, IntPtr handle )
		{
			m_Container = container;
			m_Handle = handle;
		}

		public VclProperty( IVclContainer container, IntPtr handle, VclProperty other ) : this( container, handle )
		{
		}

		public VclProperty( IntPtr handle ) : this( null, handle )
		{
		}

		public virtual IntPtr Get_Own_Handle()
		{
			return m_Handle;
		}

		public virtual bool Get_Has_Storage()
		{
			return false;
		}

		public virtual void VCL_PopulateStorage( bool InvalidateHandle )
		{
		}

		public virtual void VCL_PopulateFromStorage()
		{
		}

		public virtual void VCL_DestroyIntStorge()
		{
		}

		public virtual int[] GetEnumsData()
		{
			return null;
		}

		public virtual void SetEnumsData( int[] enums, int start_index )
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

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( m_Container != null )
			{
				m_Container.Remove_VCL_Child( this );
				IntPtr owner = m_Container.Get_Own_Handle();
				if( m_PropertyName != null && owner != IntPtr.Zero && SLHost.SLHost_GetInt( owner, m_PropertyName ) == (long)m_Handle )
					SLHost.SLHost_SetInt( owner, m_PropertyName, 0 );
			}

			if( m_OwnsHandle && m_Handle != IntPtr.Zero )
				SLHost.SLHost_Free( m_Handle );

			m_Container = null;
			m_Handle = IntPtr.Zero;
		}
	}

	public class VclCollectionItem : VclProperty
	{
		public VclCollectionItem()
		{
		}

		public VclCollectionItem( IVclContainer container ) : base( container )
		{
		}

		public VclCollectionItem( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public VclCollectionItem( IVclContainer container, string property_name, VclCollectionItem other ) : base( container, property_name, other )
		{
		}

		public VclCollectionItem( IVclContainer container, IntPtr handle ) : base( container, handle )
		{
		}

		public VclCollectionItem( IVclContainer container, IntPtr handle, VclCollectionItem other ) : base( container, handle, other )
		{
		}

		public VclCollectionItem( IntPtr handle ) : base( handle )
		{
		}
	}

	// A collection of items, each a native object of the item's class; the collection's native
	// object keeps their handles as the rows of its list "Items".
	public abstract class VclCollectionProperty<T> : VclProperty, IVclContainer where T : VclCollectionItem
	{
		readonly List<T> m_Items = new List<T>();

		protected abstract T CreateInstance();
		protected abstract T CreateInstance( IntPtr CollectionItem );
		protected abstract T CreateInstance( IVclContainer container, string property_name, T other );
		protected abstract T CreateInstance( IVclContainer container, IntPtr handle, T other );

		protected IList List
		{
			get { return m_Items; }
		}

		protected T GetItem( int index )
		{
			return m_Items[ index ];
		}

		protected void SetItem( int index, T value )
		{
			T old = m_Items[ index ];
			m_Items[ index ] = NewItem( value );
			old.Dispose();
			UpdateNative();
		}

		protected T IntAdd()
		{
			return Add();
		}

		protected void Insert( int index, T value )
		{
			m_Items.Insert( index, NewItem( value ) );
			UpdateNative();
		}

		public virtual void Add( int count )
		{
			for( int i = 0; i < count; ++i )
				m_Items.Add( NewItem( null ) );

			UpdateNative();
		}

		protected T Add()
		{
			T item = NewItem( null );
			m_Items.Add( item );
			UpdateNative();
			return item;
		}

		protected void Add( T value )
		{
			Insert( m_Items.Count, value );
		}

		protected void AddRange( T[] value )
		{
			foreach( T item in value )
				m_Items.Add( NewItem( item ) );

			UpdateNative();
		}

		protected void Remove( T value )
		{
			int index = m_Items.IndexOf( value );
			if( index >= 0 )
				Remove( index );
		}

		protected void Remove( int index )
		{
			T item = m_Items[ index ];
			m_Items.RemoveAt( index );
			item.Dispose();
			UpdateNative();
		}

		// A live item: its own native object when the collection has one, else kept in storage.
		T NewItem( T other )
		{
			if( Get_Own_Handle() == IntPtr.Zero )
				return CreateInstance( this, (string)null, other );

			IntPtr handle = SLHost.Create( TGlobalMap.GetVclName( typeof( T ) ), typeof( T ) );
			T item = CreateInstance( this, handle, other );
			item.m_OwnsHandle = true;
			return item;
		}

		void UpdateNative()
		{
			IntPtr handle = Get_Own_Handle();
			if( handle == IntPtr.Zero )
				return;

			SLHost.SLHost_ClearList( handle, "Items" );
			for( int i = 0; i < m_Items.Count; ++i )
				SLHost.SLHost_SetItem( handle, "Items", i, 0, (long)m_Items[ i ].Get_Own_Handle() );
		}

		protected override void Dispose( bool disposing )
		{
			foreach( T item in m_Items )
				item.Dispose();

			m_Items.Clear();
			base.Dispose( disposing );
		}

		void IVclContainer.Add_VCL_Child( IDisposable child )
		{
		}

		void IVclContainer.Remove_VCL_Child( IDisposable child )
		{
		}

		public VclCollectionProperty()
		{
		}

		public VclCollectionProperty( IVclContainer container ) : base( container )
		{
		}

		public VclCollectionProperty( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public VclCollectionProperty( IVclContainer container, string property_name, VclCollectionProperty<T> other ) : base( container, property_name, other )
		{
			if( other != null )
				AddRange( other.m_Items.ToArray() );
		}

		public VclCollectionProperty( IVclContainer container, IntPtr handle ) : base( container, handle )
		{
		}

		public VclCollectionProperty( IVclContainer container, IntPtr handle, VclCollectionProperty<T> other ) : base( container, handle, other )
		{
			if( other != null )
				AddRange( other.m_Items.ToArray() );
		}

		public VclCollectionProperty( IntPtr handle ) : base( handle )
		{
		}
	}

	// A read-only list of native objects that the native package made: the rows of its list "Items".
	public class VclGenericObjectListProperty<T> : VclProperty where T : VclProperty
	{
		public int Count
		{
			get { return SLHost.SLHost_GetCount( Get_Own_Handle(), "Items" ); }
		}

		public T this[ int index ]
		{
			get { return (T)Activator.CreateInstance( typeof( T ), (IntPtr)(long)SLHost.SLHost_GetItem( Get_Own_Handle(), "Items", index, 0 ) ); }
		}

		public VclGenericObjectListProperty()
		{
		}

		public VclGenericObjectListProperty( IVclContainer container ) : base( container )
		{
		}

		public VclGenericObjectListProperty( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public VclGenericObjectListProperty( IVclContainer container, string property_name, VclGenericObjectListProperty<T> other ) : base( container, property_name, other )
		{
		}

		public VclGenericObjectListProperty( IVclContainer container, IntPtr handle ) : base( container, handle )
		{
		}

		public VclGenericObjectListProperty( IVclContainer container, IntPtr handle, VclGenericObjectListProperty<T> other ) : base( container, handle, other )
		{
		}

		public VclGenericObjectListProperty( IntPtr handle ) : base( handle )
		{
		}
	}
}
