namespace eSettings.Model.ComputerInterfaces.Component
{
	/// <summary>
    /// Cache type list
	/// According to Declarations.h which is header file of EasySetting.dll
	/// </summary>
	public enum CacheTypeEnums
	{
        STANDARD, INSTRUCTION, DATA, SECTORED, TRACE
	}
}
