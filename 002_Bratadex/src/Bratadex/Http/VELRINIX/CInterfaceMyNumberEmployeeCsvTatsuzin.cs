namespace Bratadex.Http.VELRINIX
{

}
