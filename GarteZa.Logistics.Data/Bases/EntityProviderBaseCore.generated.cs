/*
 * Defines the contract that every generated entity provider implements: abstract CRUD, paging,
 * find, bulk and deep load/save methods, each taking an optional TransactionManager. Save chooses
 * Insert, Update or Delete from the entity's EntityState. The GetPaged overload without a
 * transaction forwards null in place of one. Derived providers can raise DataRequesting before a
 * command runs and DataRequested after it through the protected On methods.
 */
#region Using Directives
using System;
using GarteZa.Logistics.Entities;
#endregion

namespace GarteZa.Logistics.Data.Bases
{
	/// <summary>
	/// 实体数据提供者的公共部分：增删改查的抽象方法、按实体状态保存，以及执行命令前后的事件。
	/// </summary>
	[Serializable]
	public abstract class EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Events

		/// <summary>
		/// 命令执行之前
		/// </summary>
		[field: NonSerialized]
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>
		/// 命令执行之后
		/// </summary>
		[field: NonSerialized]
		public event EventHandler<CommandEventArgs> DataRequested;

		protected void OnDataRequesting(CommandEventArgs e)
		{
			// The null check skips the call when nothing is subscribed. The event fields are not
			// serialized, so a deserialized provider starts with no handlers.
			if (DataRequesting != null)
				DataRequesting(this, e);
		}

		protected void OnDataRequested(CommandEventArgs e)
		{
			if (DataRequested != null)
				DataRequested(this, e);
		}

		#endregion

		#region Abstract Methods

		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		public abstract TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		public abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		public abstract bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		#endregion

		/// <summary>
		/// 按条件分页取记录，不用事务
		/// </summary>
		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// A null TransactionManager tells the derived provider to run the query outside any
			// transaction.
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// 按实体状态保存：新增的插入，修改的更新，标记删除的删除，未修改的不动
		/// </summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			// Unchanged entities, and any other state, fall through with no database call. The
			// same instance is returned in every case, and the bool results of Insert, Update and
			// Delete are not passed back. Delete uses only the entity's key.
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity.EntityId);
					break;
			}
			return entity;
		}
	}
}
