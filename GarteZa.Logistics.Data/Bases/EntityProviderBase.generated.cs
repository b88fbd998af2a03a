#region Using Directives	
using System;
using System.Data;

using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using GarteZa.Logistics.Entities;

#endregion

namespace GarteZa.Logistics.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any implementation of <see cref="IProviderBase" /> Interface.
	/// It exposes methods that return TList&lt;&gt; for <see cref="Entity" /> Entity type.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public abstract class EntityProviderBase<Entity, EntityKey> : EntityProviderBaseCore<Entity, EntityKey>
		where Entity : GarteZa.Logistics.Entities.IEntityId<EntityKey>, new()
		where EntityKey : GarteZa.Logistics.Entities.IEntityKey, new()
	{
	} // End Class

} // end namespace
