namespace ObvoZo.ClsLicense.WellaNor.PersonList
{
	/// <summary> PersonList の使用期限 </summary>
	public class ClsPersonList : ClsRegistry { }
}

namespace ObvoZo.ClsLicense.WellaNor.Kimono
{
	/// <summary> Kimono の使用期限 </summary>
	public class ClsEvmedorKimono : ClsRegistry { }
}

namespace ObvoZo.ClsGartedorLicense
{
	/// <summary> 励磁電流解析の使用期限 </summary>
	public class ClsGartedorDenjiKaiseki : ObvoZo.ClsLicense.ClsRegistry { }
}

namespace ObvoZo.ClsKeyenceLicense.KikiKanri
{
	/// <summary> 機器管理の使用期限 </summary>
	public class ClsKeyenceKikikanri : ObvoZo.ClsLicense.ClsRegistry { }
}
