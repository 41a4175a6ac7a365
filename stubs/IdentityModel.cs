//Stand-in for the Thinktecture.IdentityModel package, which is not served: only its namespace is used
namespace Thinktecture.IdentityModel.Tokens
{
}
