<%@ Page Language="C#" Inherits="TeachBookManager.logout" %>
