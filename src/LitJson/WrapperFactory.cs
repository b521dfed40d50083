/*
 * A parameterless delegate that returns an IJsonWrapper, so callers choose which object is built.
 */
namespace LitJson
{
    public delegate IJsonWrapper WrapperFactory ();
}
