namespace Ralvero.Core.Syst
{
}
