// Lock model classes (Model1, LegacyType, ModelType, …) are named as LockModel.X throughout.
global using LockModel = DaldeVex.Model.LockModel;
