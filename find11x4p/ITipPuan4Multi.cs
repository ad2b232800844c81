/*
 * Declares an operation that derives one integer from three Kart4Multi values.
 */
namespace find11x4p
{
    interface ITipPuan4Multi
    {
        int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3);
    }
}
