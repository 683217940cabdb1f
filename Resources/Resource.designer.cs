namespace PS5Countdown
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int countDownText = 2131230720;
            public const int gameLogo = 2131230721;
            public const int headerTitle = 2131230722;
            public const int title = 2131230723;
        }

        public partial class Layout
        {
            public const int game_list_row = 2131296256;
            public const int game_list_title_row = 2131296257;
        }
    }
}
