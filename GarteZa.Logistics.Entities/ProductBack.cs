#region Using Directives

using System;

using System.ComponentModel.DataAnnotations;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Data.Common;

using GarteZa.Logistics.Entities.Validation;


#endregion

namespace GarteZa.Logistics.Entities
{
	#region ProductBackBase Class

	/// <summary>
	/// Represents a ProductBack object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ProductBack : ProductBackBase
	{
	}
	#endregion
}
