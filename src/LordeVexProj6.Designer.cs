namespace LordeVex
{
}
