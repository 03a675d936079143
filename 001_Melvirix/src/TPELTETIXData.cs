namespace Melvirix
{
	public class TPELTETIXData
	{
	}
}
