/*
 * A BindingList of entities that sets each added entity's ParentCollection to itself and clears it
 * on removal. EntityChanged reports an entity's change to bound views as an ItemChanged event.
 */
using System;
using System.ComponentModel;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// 实体的列表：加入的实体以本列表为 ParentCollection，实体修改时列表发出 ItemChanged
	/// </summary>
	[Serializable]
	public class TList<T> : BindingList<T> where T : IEntity
	{
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			if (item != null)
				item.ParentCollection = this;
		}

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			// Cleared only if it still points here, so an entity already moved to another list
			// keeps that link.
			if (item != null && item.ParentCollection == this)
				item.ParentCollection = null;
		}

		/// <summary>
		/// 列表中的实体已修改
		/// </summary>
		public void EntityChanged(T entity)
		{
			int index = IndexOf(entity);
			// An entity that is not in the list is ignored.
			if (index >= 0)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}
	}
}
