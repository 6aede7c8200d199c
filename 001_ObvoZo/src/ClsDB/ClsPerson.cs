/*
 * Holds two public strings, Code and Name, both empty until assigned.
 */
namespace ObvoZo.ClsDB
{
	internal class ClsPerson
	{
		#region —¾”
		public string  Code 	= "";
		public string  Name		= "";
		#endregion

		#region ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		public ClsPerson()
		{
		}
		#endregion

	}
}
