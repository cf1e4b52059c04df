namespace vsoftware_comman_api
{
    // the product's title and web addresses, read from the program's config file
    public class Product
    {
        public string pd_title;
        public string pd_buyurl;
        public string pd_helpurl;
    }

    public class MappingFolderReplace
    {
        public string source_folder;
        public string destination_folder;
    }
}
