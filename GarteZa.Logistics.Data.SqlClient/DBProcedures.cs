/*
 * Two XML-serializable classes describe a stored procedure. Procedure holds the name, owner,
 * comment, body text and a list of Parameter entries. Parameter holds a parameter's name, SQL type
 * text, direction, size, precision and scale. Procedure.Parameter finds an entry in that list by
 * name.
 */
#region Using References
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections;
#endregion

namespace GarteZa.Logistics.Data.SqlClient
{

	#region Procedure
	/// <summary>
	/// Summary:	Procedure object represents a SQL stored procedure from a SQL Server database.
	/// </summary>
	[System.Serializable]
	public class Procedure
	{	
		#region Private Properties
		/// <summary>
		/// Untyped list of Parameter objects. The lookup method enumerates it, so it must not be
		/// null when that method runs.
		/// </summary>
		private ArrayList parameters;
		private string name;
		private string owner;
		private string comment;
		private string body;
		#endregion



		#region Public Properties
		/// <summary>
		/// The list is untyped, so XmlArrayItem tells the serializer that its items are Parameter
		/// objects, written as "parameter" elements inside "parameters".
		/// </summary>
		[XmlArrayItem("parameter", typeof(Parameter))]
		[XmlArray("parameters")]
		public ArrayList Parameters
		{
			get{return this.parameters;}
			set{this.parameters = value;}
		}

		[XmlAttribute("name")]
		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		[XmlAttribute("owner")]
		public string Owner
		{
			get{return this.owner;}
			set{this.owner = value;}
		}

		[XmlElement("comment")]
		public string Comment
		{
			get{return this.comment;}
			set{this.comment = value;}
		}

		[XmlElement("body")]
		public string Body
		{
			get{return this.body;}
			set{this.body = value;}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Scans in list order and returns the first entry whose name equals paramName exactly
		/// (case-sensitive), or null if none does. If names are duplicated, later entries are never
		/// returned.
		/// </summary>
		public Parameter Parameter(string paramName)
		{
			foreach(Parameter param in this.parameters)
			{
				if(param.Name == paramName)
				{
					return param;
				}
			}
			return null;
		}
		#endregion



		#region Constructors/Destructors
	
		public Procedure()
		{
			// A new or deserialized Procedure starts with an empty list rather than null.
			parameters = new ArrayList();
		}
		#endregion
	}
	#endregion

	#region Parameter
	/// <summary>
	/// Summary:	Parameter object.
	/// </summary>
	[System.Serializable]
	public class Parameter
	{
		#region Private Properties
		private string name;
		private string sqltype;
		private ParameterDirection direction;
		private int size;
		private int precision;
		private int scale;
		#endregion

		#region Public Properties
		[XmlAttribute("name")]
		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		[XmlAttribute("type")]
		public string SqlType
		{
			get{return this.sqltype;}
			set{this.sqltype = value;}
		}

		/// <summary>
		/// XmlSerializer writes the enum by its member name, for example direction="Output".
		/// </summary>
		[XmlAttribute("direction")]
		public ParameterDirection Direction
		{
			get{return this.direction;}
			set{this.direction = value;}
		}

		[XmlAttribute("size")]
		public int Size
		{
			get{return this.size;}
			set{this.size = value;}
		}

		[XmlAttribute("precision")]
		public int Precision
		{
			get{return this.precision;}
			set{this.precision = value;}
		}

		[XmlAttribute("scale")]
		public int Scale
		{
			get{return this.scale;}
			set{this.scale = value;}
		}
		#endregion




		#region Constructors/Destructors
	
		/// <summary>
		/// XmlSerializer needs a parameterless constructor. Size, precision and scale start at 0.
		/// </summary>
		public Parameter()
		{
		}
		#endregion
	}
	#endregion
}
