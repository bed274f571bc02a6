// Stand-in for SimpleJSON: the scripts name its namespace and use nothing in it.
namespace SimpleJSON
{
}
