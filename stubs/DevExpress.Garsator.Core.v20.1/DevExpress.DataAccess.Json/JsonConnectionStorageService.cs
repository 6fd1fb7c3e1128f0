// Stand-in for the control suite's json connection storage service (absent framework).
namespace DevExpress.DataAccess.Json {
    public class JsonConnectionStorageService {
    }
}
