/*
 * Names the Xcode sourceTree kinds a project file path can be relative to.
 */
namespace UnityEditor.XCodeEditor
{
    public enum TreeEnum
    {
        ABSOLUTE,
        GROUP,
        BUILT_PRODUCTS_DIR,
        DEVELOPER_DIR,
        SDKROOT,
        SOURCE_ROOT
    }
}
