/*
 * Contract for objects that report a ReturnCode through getReturnCode.
 */
namespace devmgr.versioned.symbol
{
	public interface ReturnCodeType
	{
		ReturnCode getReturnCode();
	}
}
