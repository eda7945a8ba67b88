// The data-collector namespace that the views import; it holds no type.
namespace GCTOFMSDataCollector
{
}
