/*
 * Lists five authentication choices as enum members numbered implicitly from Plain as 0 to
 * DIGEST_MD5 as 4.
 */
namespace zenreRio
{
    public enum AuthType
    {
        Plain, APOP, LOGIN, CRAM_MD5, DIGEST_MD5
    }
}
