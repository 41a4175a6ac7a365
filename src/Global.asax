<%@ Application Inherits="SinhVienService.WebApiApplication" %>
