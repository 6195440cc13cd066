// Stand-in for WP8 native (Stan's Assets WP8 Native): WP8ProductTemplate, a store product.
public class WP8ProductTemplate
{
}
