///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System;
#if !CF
using System.Runtime.CompilerServices;
#endif
#if !SILVERLIGHT
using System.Data.SqlTypes;
#endif
namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Class for getting the default value for a .NET type</summary>
	[Serializable]
	public class TypeDefaultValue : SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue
	{
		/// <summary> CTor</summary>
		public TypeDefaultValue()
		{
		}

		/// <summary>Implementation of the ITypeDefaultValue interface, in order to be able to give this class to a database specific DQE.</summary>
		/// <param name="defaultValueType">The type of the value to be defaulted.</param>
		/// <returns>default value</returns>
		public object DefaultValue(Type defaultValueType)
		{
			return TypeDefaultValue.GetDefaultValue(defaultValueType);
		}
		
		/// <summary>Gets the default value, which can be used as 'empty' field value for the datatype passed in</summary>
		/// <param name="defaultValueType">Type of the value to get.</param>
		/// <returns>The default value for the type as specified in defaultValueType.</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			object toReturn = null;		
			System.TypeCode typeCode = System.Type.GetTypeCode(defaultValueType);
			switch(typeCode)
			{
				case System.TypeCode.String:
					toReturn = string.Empty;
					break;

				case System.TypeCode.Boolean:
					toReturn = false;
					break;
				
				case System.TypeCode.Byte:
					toReturn = (Byte)0;
					break;
				
				case System.TypeCode.DateTime:
					toReturn = new System.DateTime();
					break;
				
				case System.TypeCode.Decimal:
					toReturn = 0.0M;
					break;
	
				case System.TypeCode.Double:
					toReturn = (Double)0;
					break;
				
				case System.TypeCode.Int16:
					toReturn = (Int16)0;
					break;
				
				case System.TypeCode.Int32:
					toReturn = (Int32)0;
					break;
				
				case System.TypeCode.Int64:
					toReturn = (Int64)0;
					break;

				case System.TypeCode.Object:
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = System.Guid.Empty;
							break;
						case "System.Byte[]":
							toReturn = new byte[0];
							break;
					}
					break;
				
				case System.TypeCode.Single:
					toReturn = (float)0;
					break;
			}
			return toReturn;
		}
	}
}
