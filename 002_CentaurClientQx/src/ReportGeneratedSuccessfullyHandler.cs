/*
 * Callback signature that receives the generated QxReport as its argument.
 */
namespace Centaur.Client.Qx
{
	public delegate void ReportGeneratedSuccessfullyHandler(QxReport aReport);
}
