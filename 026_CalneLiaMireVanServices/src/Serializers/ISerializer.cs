/*
 * Loads and saves one object of type T by file name.
 */
namespace CalneLia.MireVan.Services.Serializers
{
    public interface ISerializer<T> where T : class
    {
        T Load(string fileName);

        void Save(T data, string fileName);
    }
}
